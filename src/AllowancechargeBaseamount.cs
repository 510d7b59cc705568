/*
 * Wraps the discount base amount as a string under one long dotted key.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class AllowancechargeBaseamount
    {
        [JsonProperty("AllowanceCharge.BaseAmount.AllowanceDiscountBaseAmount")]
        public string AllowanceChargeBaseAmountAllowanceDiscountBaseAmount { get; set; }
    }
}

/*
 * Wraps the allowance amount, kept as a string, under a dotted key.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class AllowancechargeAmount
    {
        [JsonProperty("AllowanceCharge.AllowanceAmount")]
        public string AllowanceChargeAllowanceAmount { get; set; }
    }
}

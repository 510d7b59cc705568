/*
 * Holds the base of a line allowance or charge: its currency code and amount, both strings under
 * dotted keys.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class Baseamount
    {
        [JsonProperty("LineAllowanceCharge.Base.CurrencyID")]
        public string LineAllowanceChargeBaseCurrencyID { get; set; }
        [JsonProperty("LineAllowanceCharge.Base.AllowanceChargeBaseAmount")]
        public string LineAllowanceChargeBaseAllowanceChargeBaseAmount { get; set; }
    }
}

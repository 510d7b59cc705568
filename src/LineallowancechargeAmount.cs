/*
 * Holds the amount of a line allowance or charge and its currency code, both strings under dotted
 * keys.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class LineallowancechargeAmount
    {
        [JsonProperty("LineAllowanceCharge.CurrencyID")]
        public string LineAllowanceChargeCurrencyID { get; set; }
        [JsonProperty("LineAllowanceCharge.AllowanceAmount")]
        public string LineAllowanceChargeAllowanceAmount { get; set; }
    }
}

/*
 * Holds one document-level allowance or charge. It mixes dotted keys with four unattributed
 * properties keyed by their own names. The amount, base amount and tax category each nest a
 * further object, each with its own dotted keys.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class Allowancecharge
    {
        [JsonProperty("AllowanceCharge.AllowanceID")]
        public string AllowanceChargeAllowanceID { get; set; }
        /// <summary>
        /// The indicator is kept as text, and this class applies no check to its value.
        /// </summary>
        public string ChargeIndicator { get; set; }
        public string AllowanceChargeReasonCode { get; set; }
        public string AllowanceChargeReason { get; set; }
        public string MultiplierFactorNumeric { get; set; }
        [JsonProperty("AllowanceCharge.Amount")]
        public AllowancechargeAmount AllowanceChargeAmount { get; set; }
        [JsonProperty("AllowanceCharge.BaseAmount")]
        public AllowancechargeBaseamount AllowanceChargeBaseAmount { get; set; }
        [JsonProperty("AllowanceCharge.TaxCategory")]
        public AllowancechargeTaxcategory AllowanceChargeTaxCategory { get; set; }
    }
}

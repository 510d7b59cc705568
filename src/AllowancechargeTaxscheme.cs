/*
 * Holds the tax scheme of an allowance or charge, with exemption reason and code. Its ID reuses
 * the tax category's "AllowanceCharge.ID" key string.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class AllowancechargeTaxscheme
    {
        [JsonProperty("AllowanceCharge.ID")]
        public string AllowanceChargeID { get; set; }
        public string TaxExemptionReasonCode { get; set; }
        public string TaxExemptionReason { get; set; }
    }
}

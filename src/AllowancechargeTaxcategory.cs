/*
 * Holds the tax category of an allowance or charge: a category ID, a percent stored as text and a
 * nested tax scheme object.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class AllowancechargeTaxcategory
    {
        [JsonProperty("AllowanceCharge.ID")]
        public string AllowanceChargeID { get; set; }
        [JsonProperty("AllowanceCharge.Percent")]
        public string AllowanceChargePercent { get; set; }
        [JsonProperty("AllowanceCharge.TaxScheme")]
        public AllowancechargeTaxscheme AllowanceChargeTaxScheme { get; set; }
    }
}

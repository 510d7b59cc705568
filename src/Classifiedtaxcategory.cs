/*
 * Holds the tax category of an invoice line. All five values are strings under dotted keys, so a
 * percent such as 5 arrives as the text "5" and whoever reads it must parse it.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class Classifiedtaxcategory
    {
        [JsonProperty("ClassifiedTaxCategory.ID")]
        public string ClassifiedTaxCategoryID { get; set; }
        [JsonProperty("ClassifiedTaxCategory.Percent")]
        public string ClassifiedTaxCategoryPercent { get; set; }
        [JsonProperty("ClassifiedTaxCategory.TaxSchemeId")]
        public string ClassifiedTaxCategoryTaxSchemeId { get; set; }
        /// <summary>
        /// The exemption code and reason sit beside the percent rather than in a nested object,
        /// unlike the allowance charge tax classes.
        /// </summary>
        [JsonProperty("ClassifiedTaxCategory.TaxExemptionReasonCode")]
        public string ClassifiedTaxCategoryTaxExemptionReasonCode { get; set; }
        [JsonProperty("ClassifiedTaxCategory.TaxExemptionReason")]
        public string ClassifiedTaxCategoryTaxExemptionReason { get; set; }
    }
}

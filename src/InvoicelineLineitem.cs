/*
 * Holds the item details of an invoice line. The description and name use dotted keys, and four
 * plain strings use their own names. Identification, classification, tax category, Price and a
 * list of line allowances or charges are nested objects.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ObtaTo
{
    public class InvoicelineLineitem
    {
        [JsonProperty("InvoiceLine.Description")]
        public string InvoiceLineDescription { get; set; }
        [JsonProperty("InvoiceLine.Name")]
        public string InvoiceLineName { get; set; }
        public string Typeofgoodsorservices { get; set; }
        public string ServiceAccountingcode { get; set; }
        public string ServiceAccountingSchemeidentifier { get; set; }
        public string Itemtype { get; set; }
        public Standarditemidentification StandardItemIdentification { get; set; }
        public Commodityclassification CommodityClassification { get; set; }
        public Classifiedtaxcategory ClassifiedTaxCategory { get; set; }
        /// <summary>
        /// The list has no initializer, so it is null until it is set or deserialized, and code
        /// adding entries must create it first.
        /// </summary>
        public List<Lineallowancecharge> LineAllowanceCharge { get; set; }
        public Price Price { get; set; }
    }
}

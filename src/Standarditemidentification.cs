/*
 * Holds the standard item identification: a scheme ID and a scheme ID code, both under keys
 * carrying the full InvoiceLine prefix.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class Standarditemidentification
    {
        [JsonProperty("InvoiceLine.StandardItemIdentification.schemeID")]
        public string InvoiceLineStandardItemIdentificationschemeID { get; set; }
        [JsonProperty("InvoiceLine.StandardItemIdentification.SchemeIDCode")]
        public string InvoiceLineStandardItemIdentificationSchemeIDCode { get; set; }
    }
}

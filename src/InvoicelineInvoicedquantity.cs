/*
 * Holds the invoiced quantity and its unit code as strings, so a quantity like 2.5 stays the text
 * "2.5".
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class InvoicelineInvoicedquantity
    {
        [JsonProperty("InvoiceLine.unitCode")]
        public string InvoiceLineunitCode { get; set; }
        [JsonProperty("InvoiceLine.Quantity")]
        public string InvoiceLineQuantity { get; set; }
    }
}

/*
 * Holds one invoice line: an identifier, a quantity, a net amount and the item details. Three of
 * these use dotted keys, while LineExtensionAmount is keyed by its property name.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class Invoiceline
    {
        [JsonProperty("InvoiceLine.InvoiceLineIdentifier")]
        public string InvoiceLineInvoiceLineIdentifier { get; set; }
        [JsonProperty("InvoiceLine.InvoicedQuantity")]
        public InvoicelineInvoicedquantity InvoiceLineInvoicedQuantity { get; set; }
        public Lineextensionamount LineExtensionAmount { get; set; }
        [JsonProperty("InvoiceLine.LineItem")]
        public InvoicelineLineitem InvoiceLineLineItem { get; set; }
    }
}

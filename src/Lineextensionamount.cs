/*
 * Wraps a line's tax-exclusive amount as a string under a dotted key.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class Lineextensionamount
    {
        [JsonProperty("InvoiceLine.TaxExclusiveAmount")]
        public string InvoiceLineTaxExclusiveAmount { get; set; }
    }
}

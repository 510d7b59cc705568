/*
 * Holds invoice-level monetary totals, each a string under a dotted key ending in
 * .InvoiceLineAmount. This class neither computes nor cross-checks any total; each one is carried
 * as text.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class Legalmonetarytotal
    {
        /// <summary>
        /// Each key is one flat name that contains dots, so Newtonsoft matches it literally rather
        /// than as a path into nested objects.
        /// </summary>
        [JsonProperty("LegalMonetaryTotal.LineExtensionAmount.InvoiceLineAmount")]
        public string LegalMonetaryTotalLineExtensionAmountInvoiceLineAmount { get; set; }
        [JsonProperty("LegalMonetaryTotal.TaxExclusiveAmount.InvoiceLineAmount")]
        public string LegalMonetaryTotalTaxExclusiveAmountInvoiceLineAmount { get; set; }
        [JsonProperty("LegalMonetaryTotal.TaxInclusiveAmount.InvoiceLineAmount")]
        public string LegalMonetaryTotalTaxInclusiveAmountInvoiceLineAmount { get; set; }
        [JsonProperty("LegalMonetaryTotal.TotalDiscountAmount.InvoiceLineAmount")]
        public string LegalMonetaryTotalTotalDiscountAmountInvoiceLineAmount { get; set; }
        [JsonProperty("LegalMonetaryTotal.ChargeTotalAmount.InvoiceLineAmount")]
        public string LegalMonetaryTotalChargeTotalAmountInvoiceLineAmount { get; set; }
        [JsonProperty("LegalMonetaryTotal.PrepaidAmount.InvoiceLineAmount")]
        public string LegalMonetaryTotalPrepaidAmountInvoiceLineAmount { get; set; }
        /// <summary>
        /// This property has no attribute, so its key is the bare property name, without the
        /// LegalMonetaryTotal prefix or the .InvoiceLineAmount suffix its neighbours carry.
        /// </summary>
        public string PayableRoundingAmount { get; set; }
        [JsonProperty("LegalMonetaryTotal.PayableAmount.InvoiceLineAmount")]
        public string LegalMonetaryTotalPayableAmountInvoiceLineAmount { get; set; }
        [JsonProperty("LegalMonetaryTotal.TotalTaxAmount.InvoiceLineAmount")]
        public string LegalMonetaryTotalTotalTaxAmountInvoiceLineAmount { get; set; }
    }
}

/*
 * Holds the payment terms note and payee account ID. The second key uses the PymtTerms prefix, not
 * PaymentTerms.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class Paymentterms
    {
        [JsonProperty("PaymentTerms.Note")]
        public string PaymentTermsNote { get; set; }
        [JsonProperty("PymtTerms.PayeeAccountID")]
        public string PymtTermsPayeeAccountID { get; set; }
    }
}

/*
 * Holds the payment means. A code, names, IDs and card fields are keyed by their property names.
 * Four account, branch and mandate fields use dotted keys whose prefixes differ from the class
 * name.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class Paymentmeans
    {
        public string PaymentMeansCode { get; set; }
        public string PaymentName { get; set; }
        public string PaymentID { get; set; }
        public string PrimaryAccountNumberID { get; set; }
        public string NetworkID { get; set; }
        public string HolderName { get; set; }
        /// <summary>
        /// These four keys share no single prefix, so each must match its JSON name exactly.
        /// </summary>
        [JsonProperty("PayeeFinancialAccount.Name")]
        public string PayeeFinancialAccountName { get; set; }
        [JsonProperty("PaymentMeans.FinancialBranch.ID")]
        public string PaymentMeansFinancialBranchID { get; set; }
        [JsonProperty("PaymentMandate.ID")]
        public string PaymentMandateID { get; set; }
        [JsonProperty("PayerFinancialAccount.ID")]
        public string PayerFinancialAccountID { get; set; }
    }
}

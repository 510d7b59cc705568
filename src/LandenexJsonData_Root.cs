using Newtonsoft.Json;
using System.Collections.Generic;

namespace ObtaTo
{
    /// <summary>
    /// The invoice request body that GenerateLandenexPostData builds and serializes. The
    /// properties are declared in the order the method fills them, which is also their JSON order.
    /// </summary>
    public class LandenexJsonData_Root
    {
        public string ReferenceNumber { get; set; }
        public string FinancialYear { get; set; }
        public string Edelivery { get; set; }
        public string CustomizationID { get; set; }
        public string InvoiceID { get; set; }
        public string IssueDate { get; set; }
        public string DueDate { get; set; }
        public string InvoiceTypeCode { get; set; }
        public string ProfileID { get; set; }
        public string Note { get; set; }
        public string SalesType { get; set; }
        public string Cashier { get; set; }
        public string DocumentCurrencyCode { get; set; }
        public string VATCurrencyCode { get; set; }
        public string AccountingCost { get; set; }
        public string BuyerReference { get; set; }
        /// <summary>
        /// The dotted key is a single flat JSON name, not a nested InvoicePeriod object.
        /// </summary>
        [JsonProperty("InvoicePeriod.StartDate")]
        public string InvoicePeriodStartDate { get; set; }
        [JsonProperty("InvoicePeriod.EndDate")]
        public string InvoicePeriodEndDate { get; set; }
        public string Invoicetransactiontypecode { get; set; }
        public string InvoiceSubTypeCode { get; set; }
        public string VATScheme { get; set; }
        public string ThirdPartyInvoice { get; set; }
        public string NominalInvoice { get; set; }
        public string ECMGSTIN { get; set; }
        public string IGSTonIntra { get; set; }
        public string ExportInvoice { get; set; }
        public string ReversechargeApplicable { get; set; }
        public string SummaryInvoice { get; set; }
        public string SelfBilledinvoice { get; set; }
        public string VATtaxpointdate { get; set; }
        public string PrincipleID { get; set; }
        public string BeneficiaryID { get; set; }
        public string ExchangeRate { get; set; }
        public string Taxaccountingcurrency { get; set; }
        public string Purchaseorderreference { get; set; }
        public string Salesorderreference { get; set; }
        public string Despatchadvicereference { get; set; }
        public string Receivingadvicereference { get; set; }
        public string Customsreferencenumber { get; set; }
        public string FrequencyofBilling { get; set; }
        /// <summary>
        /// Each list entry is one object in a JSON array, e.g. one per earlier invoice referenced
        /// by a credit note.
        /// </summary>
        public List<BillingReference> BillingReference { get; set; }
        public List<ContractDocumentReference> ContractDocumentReference { get; set; }
        public List<AdditionalDocumentDetails> AdditionalDocumentDetails { get; set; }
        public Accountingsupplierparty AccountingSupplierParty { get; set; }
        public Accountingcustomerparty AccountingCustomerParty { get; set; }
        /// <summary>
        /// This property has no JsonProperty attribute, so it serializes as lowercase "payee".
        /// </summary>
        public Payee payee { get; set; }
        public Sellertaxrepresentative SellerTaxRepresentative { get; set; }
        public Delivery Delivery { get; set; }
        public Despatchaddress DespatchAddress { get; set; }
        public Shipping Shipping { get; set; }
        public Transportdetails TransportDetails { get; set; }
        public List<Allowancecharge> AllowanceCharge { get; set; }
        public Legalmonetarytotal LegalMonetaryTotal { get; set; }
        public Paymentmeans PaymentMeans { get; set; }
        public Paymentterms PaymentTerms { get; set; }
        public List<Invoiceline> InvoiceLine { get; set; }
    }
}

using Newtonsoft.Json;

namespace ObtaTo
{
    /// <summary>
    /// Contract, receipt advice, lot, project and purchase order references of the invoice.
    /// </summary>
    public class ContractDocumentReference
    {
        [JsonProperty("ContractDocumentReference.Number")]
        public string ContractDocumentReferenceNumber { get; set; }
        public string ContractValue { get; set; }
        public string ReceiptAdviceRefr { get; set; }
        public string ReceiptAdviceDate { get; set; }
        public string LotReference { get; set; }
        public string ProjectReference { get; set; }
        public string POReferenceNumber { get; set; }
        public string POReferenceDate { get; set; }
    }
}

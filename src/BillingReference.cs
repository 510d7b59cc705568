namespace ObtaTo
{
    /// <summary>
    /// Reference to an earlier invoice, as for a credit note.
    /// </summary>
    public class BillingReference
    {
        public string BillingReferenceInvoiceDocumentReferenceID { get; set; }
        public string BillingReferenceInvoiceDocumentReferenceIssueDate { get; set; }
        public string Creditnotereasoncode { get; set; }
    }
}

namespace ObtaTo
{
    /// <summary>
    /// A document attached to the invoice, with its embedded content and external reference.
    /// </summary>
    public class AdditionalDocumentDetails
    {
        public string AdditionalDocumentReferenceID { get; set; }
        public string SchemeID { get; set; }
        public string DocumentTypecode { get; set; }
        public string DocumentDescription { get; set; }
        public string EmbeddedDocumentBinaryObject { get; set; }
        public string mimeCode { get; set; }
        public string FileName { get; set; }
        public string ExternalReferenceID { get; set; }
    }
}

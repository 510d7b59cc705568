namespace ObtaTo
{
    /// <summary>
    /// The invoice the service returns, as far as it is read: the QR code of its additional
    /// document reference.
    /// </summary>
    public class LandenexIntegrationResponse
    {
        public class InvoiceResponse
        {
            public Invoice Invoice { get; set; }
        }

        public class Invoice
        {
            public AdditionalDocumentReference AdditionalDocumentReference { get; set; }
        }

        public class AdditionalDocumentReference
        {
            public QR QR { get; set; }
        }

        public class QR
        {
            public Attachment Attachment { get; set; }
        }

        public class Attachment
        {
            public string EmbeddedDocumentBinaryObject { get; set; }
        }
    }
}

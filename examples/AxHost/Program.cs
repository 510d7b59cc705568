// The ERP's part: copies the seven exported files to a fresh folder (the library deletes its
// inputs), submits the invoice, prints the PDF of the same invoice and prints what the library
// returns for each.
using System;
using System.Data;
using System.IO;

namespace ObtaTo.Examples
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string sDataPath = args.Length > 0 ? args[0] : Path.Combine("examples", "data");
            string sWorkPath = Path.Combine(Path.GetTempPath(), "AxHost-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sWorkPath);
            foreach (string sFile in Directory.GetFiles(sDataPath, "*.xml"))
            {
                File.Copy(sFile, Path.Combine(sWorkPath, Path.GetFileName(sFile)));
            }

            string sResult = new LandenexMain().GenerateLandenexResponse_AXAsync(
                Path.Combine(sWorkPath, "RetailParam.xml"),
                Path.Combine(sWorkPath, "Header.xml"),
                Path.Combine(sWorkPath, "Company.xml"),
                Path.Combine(sWorkPath, "Customer.xml"),
                Path.Combine(sWorkPath, "Line.xml"),
                Path.Combine(sWorkPath, "DocumentLevel.xml"),
                Path.Combine(sWorkPath, "LegalEntity.xml")).GetAwaiter().GetResult();
            Console.WriteLine("Submission: " + sResult);

            // The submission deleted its inputs; the print reads (and deletes) the retail
            // parameters again and names the invoice by the header's values.
            DataSet dsHeader = new DataSet();
            dsHeader.ReadXml(Path.Combine(sDataPath, "Header.xml"));
            File.Copy(Path.Combine(sDataPath, "RetailParam.xml"), Path.Combine(sWorkPath, "RetailParam.xml"));
            string sPdfPath = Path.Combine(sWorkPath, "invoice.pdf");
            sResult = new LandenexMain().GenerateLandenexPDF_AXAsync(
                Path.Combine(sWorkPath, "RetailParam.xml"),
                Convert.ToString(dsHeader.Tables[0].Rows[0]["InvoiceTypeCode"]),
                Convert.ToString(dsHeader.Tables[0].Rows[0]["FinancialYear"]),
                Convert.ToString(dsHeader.Tables[0].Rows[0]["ReferenceNumber"]),
                sPdfPath).GetAwaiter().GetResult();
            Console.WriteLine("Print: " + sResult + " (PDF: " + sPdfPath + ")");
        }
    }
}

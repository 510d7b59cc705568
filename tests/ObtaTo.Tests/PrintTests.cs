using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ObtaTo.Tests
{
    /// <summary>
    /// Tests in this collection share one LandenexStubFixture, so one stub and its stored invoices.
    /// </summary>
    [Collection("LANDENEX")]
    public class PrintTests
    {
        /// <summary>
        /// Both tests write to this single fixed path, so TakePdf deletes the file after reading
        /// it.
        /// </summary>
        private static readonly string PdfPath = Path.Combine(Path.GetTempPath(), "ObtaTo-print-test.pdf");

        private readonly LandenexStubFixture fixture;

        public PrintTests(LandenexStubFixture fixture)
        {
            this.fixture = fixture;
        }

        private static string TakePdf()
        {
            string sPdf = Encoding.ASCII.GetString(File.ReadAllBytes(PdfPath));
            File.Delete(PdfPath);
            return sPdf;
        }

        [Fact]
        public async Task PrintStart_WritesTheInvoicePdf_AndUnknownReferenceIsRefused()
        {
            await LandenexStubFixture.Submit(fixture.CopySample());
            // Deleting any earlier file first means a stale PDF cannot make the check pass.
            File.Delete(PdfPath);
            var main = new LandenexMain();

            // Each call gets a fresh copy of the sample files; index 0 is RetailParam.xml.
            await main.GenerateLandenexPDF_AXAsync(fixture.CopySample()[0], "380", "2026", "SINV-2026-000123", PdfPath);
            string sPdf = TakePdf();
            Assert.StartsWith("%PDF", sPdf);
            Assert.Contains("SINV-2026-000123", sPdf);

            string result = await main.GenerateLandenexPDF_AXAsync(fixture.CopySample()[0], "380", "2026", "NO-SUCH-REF", PdfPath);
            Assert.Equal("Success Status Code False", result);
        }

        [Fact]
        public async Task GeneratePDF_OLD_FetchesFromItsParameters_AndThrowsOnUnknownInvoice()
        {
            await LandenexStubFixture.Submit(fixture.CopySample());
            File.Delete(PdfPath);
            string sToken;
            using (var client = new WebClient())
            {
                // GeneratePDF_OLD takes a ready token, so the test fetches one itself with a
                // client_credentials form post to the stub.
                byte[] body = client.UploadValues(fixture.Prefix + "token", new NameValueCollection
                {
                    { "grant_type", "client_credentials" }, { "client_id", "obtato-erp" }, { "client_secret", "erp-secret-2026" }
                });
                sToken = (string)JObject.Parse(Encoding.UTF8.GetString(body))["access_token"];
            }
            var main = new LandenexMain();
            string sUrl = fixture.Prefix + "pdf?";

            // On Mono, opening the written PDF with Process.Start throws; the file is written first.
            await Record.ExceptionAsync(() => main.GeneratePDF_OLD(sUrl, sToken, "380", "2026", "SINV-2026-000123", PdfPath));
            Assert.Contains("SINV-2026-000123", TakePdf());

            Exception e = await Record.ExceptionAsync(() => main.GeneratePDF_OLD(sUrl, sToken, "380", "2026", "NO-SUCH-REF", PdfPath));
            Assert.Equal("An error occurred: HTTP Request failed with status code: NotFound", e.Message);
        }
    }
}

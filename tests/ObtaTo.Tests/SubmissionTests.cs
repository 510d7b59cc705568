/*
 * Submits copied sample invoice files through the shared stub fixture and checks the outcome. On
 * success the result is a base64 TLV string, the input files are gone, and the stub holds a posted
 * JSON model with the expected nested keys. On a refused or broken input the result carries the
 * error text instead.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ObtaTo.Tests
{
    /// <summary>
    /// All tests in this xUnit collection share one fixture instance and do not run in parallel
    /// with each other.
    /// </summary>
    [Collection("LANDENEX")]
    public class SubmissionTests
    {
        private readonly LandenexStubFixture fixture;

        public SubmissionTests(LandenexStubFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public async Task Submit_SampleInvoice_ReturnsQr_DeletesInputs_AndPostsModelKeys()
        {
            string[] paths = fixture.CopySample();

            string result = await LandenexStubFixture.Submit(paths);

            byte[] tlv = Convert.FromBase64String(result);
            string[] values = new string[5];
            // Each record is a tag byte, a length byte, then that many value bytes. For example, a
            // tag 1 with length 18 starts the next record at i = 20.
            for (int i = 0; i < tlv.Length; i += 2 + tlv[i + 1])
            {
                // Tags 1 to 5 map to indexes 0 to 4; a tag outside that range would throw here.
                values[tlv[i] - 1] = Encoding.UTF8.GetString(tlv, i + 2, tlv[i + 1]);
            }
            Assert.Equal(new[] { "Obtato Trading LLC", "100234567800003", "2026-12-01", "1155.00", "55.00" }, values);
            // A successful submit leaves none of the copied inputs on disk.
            Assert.All(paths, p => Assert.False(File.Exists(p)));

            JObject posted = fixture.Stub.FindInvoice("2026", "SINV-2026-000123", "380");
            JArray lines = (JArray)posted["InvoiceLine"];
            JArray allowances = (JArray)posted["AllowanceCharge"];
            Assert.Equal(2, lines.Count);
            // Posted keys repeat their dotted parent prefix at each level; index 1 is the second
            // invoice line.
            Assert.Equal("75.00", (string)lines[1]["InvoiceLine.LineItem"]["Price"]["Price.PriceAmount"]["Price.PriceAmount"]);
            Assert.Equal(2, allowances.Count);
            Assert.Equal("40.00", (string)allowances[1]["AllowanceCharge.Amount"]["AllowanceCharge.AllowanceAmount"]);
            Assert.Equal("2026-12-01", (string)posted["InvoicePeriod.StartDate"]);
            Assert.Equal("CT-2026-015", (string)posted["ContractDocumentReference"][0]["ContractDocumentReference.Number"]);
            Assert.Equal("1002345678", (string)posted["AccountingSupplierParty"]["AccountingSupplierParty.EndpointID"]["AccountingSupplierParty.SellerElectronicAddress"]);
            Assert.Equal("TL", (string)posted["AccountingCustomerParty"]["PartyTaxScheme"]["PartyLegalEntity"]["CompanyID"]["schemeID"]);
        }

        /// <summary>
        /// Each row edits one copied sample file before submitting. The expected text only has to
        /// appear somewhere in the returned message.
        /// </summary>
        [Theory]
        [InlineData("RetailParam.xml", "erp-secret-2026", "wrong-secret", "(401)")]
        [InlineData("Header.xml", "<ReferenceNumber>SINV-2026-000123</ReferenceNumber>", "<ReferenceNumber />", "(400)")]
        [InlineData("Header.xml", "<Headerpayee>.*</Headerpayee>", "<Headerpayee />", "Root element is missing")]
        public async Task Submit_RefusedOrBrokenInput_ReturnsTheErrorMessage(string sFile, string sFind, string sReplace, string sExpected)
        {
            string result = await LandenexStubFixture.Submit(fixture.CopySample(sFile, sFind, sReplace));

            Assert.Contains(sExpected, result);
        }
    }
}

/*
 * Tests LandenexMain without the service. One test parses an XML string into a DataSet. The other
 * checks that a submission with a missing input file names that file and stops.
 */
using System.IO;
using System.Threading.Tasks;
using System.Xml;
using ObtaTo;
using Xunit;

namespace ObtaTo.Tests
{
    public class LandenexMainTests
    {
        [Fact]
        public void LoadXmlColumnToDataSet_ReadsEveryRowAndColumn_AndEmptyTextThrows()
        {
            var main = new LandenexMain();
            var ds = main.LoadXmlColumnToDataSet(
                "<Rows><Row><ID>1</ID><Name>A</Name></Row><Row><ID>2</ID><Name>B</Name></Row></Rows>");

            var table = ds.Tables[0];
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("2", table.Rows[1]["ID"]);
            Assert.Equal("B", table.Rows[1]["Name"]);

            // Empty text throws XmlException; it does not give an empty DataSet.
            Assert.Throws<XmlException>(() => main.LoadXmlColumnToDataSet(string.Empty));
        }

        [Fact]
        public async Task GenerateLandenexResponse_MissingFile_ReturnsMessage_AndStopsThere()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string[] paths = new string[7];
            for (int i = 0; i < 7; i++)
            {
                paths[i] = Path.Combine(dir, "file" + i + ".xml");
                File.WriteAllText(paths[i], "<NewDataSet><Table><A>" + i + "</A></Table></NewDataSet>");
            }
            // Removing the fourth of the seven inputs makes the submission fail partway through
            // the list.
            File.Delete(paths[3]);

            string result = await new LandenexMain().GenerateLandenexResponse_AXAsync(
                paths[0], paths[1], paths[2], paths[3], paths[4], paths[5], paths[6]);

            Assert.Contains("file3.xml", result);
            // The three files before the missing one are gone and the three after it remain, so
            // the inputs are read and deleted in order, and the submission stops at the first
            // missing file.
            for (int i = 0; i < 3; i++) Assert.False(File.Exists(paths[i]));
            for (int i = 4; i < 7; i++) Assert.True(File.Exists(paths[i]));
            Directory.Delete(dir, true);
        }
    }
}

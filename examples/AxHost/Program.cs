// The ERP's part: copies the seven exported files to a fresh folder (the library deletes its
// inputs), submits the invoice and prints what the library returns.
using System;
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
        }
    }
}

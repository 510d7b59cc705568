using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ObtaTo.Stubs;
using Xunit;

namespace ObtaTo.Tests
{
    /// <summary>
    /// The LANDENEX stand-in, started in this process on a free loopback port, and copies of the
    /// sample ERP files pointed at it.
    /// </summary>
    public class LandenexStubFixture : IDisposable
    {
        public static readonly string[] SampleFiles =
            { "RetailParam.xml", "Header.xml", "Company.xml", "Customer.xml", "Line.xml", "DocumentLevel.xml", "LegalEntity.xml" };

        public readonly string Prefix;
        public readonly LandenexStub Stub;

        public LandenexStubFixture()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Prefix = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            Stub = new LandenexStub(Prefix, "obtato-erp", "erp-secret-2026");
            Stub.Start();
        }

        /// <summary>
        /// Copies the seven sample files to a fresh folder, with the service URLs pointed at the
        /// stand-in and, in the file named sEditFile, the pattern sFind replaced by sReplace.
        /// </summary>
        public string[] CopySample(string sEditFile = null, string sFind = null, string sReplace = null)
        {
            string sDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(sDir);
            string[] paths = new string[SampleFiles.Length];
            for (int i = 0; i < SampleFiles.Length; i++)
            {
                string sText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", SampleFiles[i]))
                    .Replace("http://127.0.0.1:8085/", Prefix);
                if (SampleFiles[i] == sEditFile) sText = Regex.Replace(sText, sFind, sReplace);
                paths[i] = Path.Combine(sDir, SampleFiles[i]);
                File.WriteAllText(paths[i], sText);
            }
            return paths;
        }

        /// <summary>
        /// Hands the seven files to the library in the order the ERP passes them.
        /// </summary>
        public static Task<string> Submit(string[] p)
        {
            return new LandenexMain().GenerateLandenexResponse_AXAsync(p[0], p[1], p[2], p[3], p[4], p[5], p[6]);
        }

        public void Dispose()
        {
            Stub.Stop();
        }
    }

    [CollectionDefinition("LANDENEX")]
    public class LandenexCollection : ICollectionFixture<LandenexStubFixture>
    {
    }
}

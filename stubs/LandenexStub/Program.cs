// Stand-in for the LANDENEX e-invoicing service, which cannot be reached from here: see
// LandenexStub.cs.
using System;
using System.Threading;

namespace ObtaTo.Stubs
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: mono LandenexStub.exe <prefix e.g. http://127.0.0.1:8085/> <client id> <client secret>");
                return 2;
            }
            new LandenexStub(args[0], args[1], args[2]).Start();
            Console.WriteLine("LANDENEX stand-in listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}

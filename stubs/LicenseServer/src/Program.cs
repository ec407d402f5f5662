// Stand-in for the vendor's licence and activation servers: runs RefusingLicenseServer on 127.0.0.1 until Ctrl+C.
// Point the clients at it: LicenseClient(uri), ActivationClient(activationUri: uri), DefaultLicenseActivator(activationUri: uri),
// the file providers' LicenseServerUri, RMSLicenseProvider(uri).
using System;
using System.Threading;

namespace Obvilix.Stubs.LicenseServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var port = 0;
            if (args.Length > 1 || (args.Length == 1 && !int.TryParse(args[0], out port)))
            {
                Console.Error.WriteLine("Usage: Obvilix.Stubs.LicenseServer.exe [port]");
                return 2;
            }

            using (var server = RefusingLicenseServer.Start(port))
            using (var stop = new ManualResetEventSlim())
            {
                Console.CancelKeyPress += (sender, e) =>
                {
                    e.Cancel = true;
                    stop.Set();
                };
                Console.WriteLine($"Licence server stand-in refusing everything on {server.BaseUri}. Ctrl+C stops.");
                stop.Wait();
            }
            return 0;
        }
    }
}

// Stand-in for the vendor's warranty web service: runs WarrantyServiceStandIn on 127.0.0.1 until Ctrl+C.
// Point Obvilix.EndpointInsights.Plugins.ConfigMgrServer at it: Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions.Warranty.sURL = the printed address.
using System;
using System.Threading;

namespace Obvilix.Stubs.WarrantyService
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var port = 0;
            if (args.Length > 1 || (args.Length == 1 && !int.TryParse(args[0], out port)))
            {
                Console.Error.WriteLine("Usage: Obvilix.Stubs.WarrantyService.exe [port]");
                return 2;
            }

            using (var service = new WarrantyServiceStandIn(port))
            using (var stop = new ManualResetEventSlim())
            {
                Console.CancelKeyPress += (sender, e) =>
                {
                    e.Cancel = true;
                    stop.Set();
                };
                Console.WriteLine($"Warranty service stand-in on {service.ServiceUri} (set Warranty.sURL to it). Ctrl+C stops.");
                stop.Wait();
            }
            return 0;
        }
    }
}

// Stand-in for the Obvilix management server and agent gateway (a server that commands other machines, so it is not
// rebuilt): runs ManagementServerStandIn on 127.0.0.1 until Ctrl+C.
using System;
using System.IO;
using System.Threading;

namespace Obvilix.Stubs.ManagementServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var port = 0;
            var dataDirectory = Path.Combine(Environment.CurrentDirectory, "ManagementServerData");
            for (var i = 0; i < args.Length; i++)
            {
                if (args[i] == "--data" && i + 1 < args.Length)
                {
                    dataDirectory = Path.GetFullPath(args[++i]);
                }
                else if (!int.TryParse(args[i], out port))
                {
                    Console.Error.WriteLine("Usage: Obvilix.Stubs.ManagementServer.exe [port] [--data <directory>]");
                    return 2;
                }
            }

            using (var server = ManagementServerStandIn.Start(port, dataDirectory))
            using (var stop = new ManualResetEventSlim())
            {
                Console.CancelKeyPress += (sender, e) =>
                {
                    e.Cancel = true;
                    stop.Set();
                };
                Console.WriteLine($"Management server stand-in listening on {server.BaseUri} (data: {server.DataDirectory}). Ctrl+C stops.");
                stop.Wait();
            }

            return 0;
        }
    }
}

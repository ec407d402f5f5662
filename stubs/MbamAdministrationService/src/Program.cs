// Stand-in for the MBAM Administration and Monitoring web service: runs MbamAdministrationServiceStandIn.
using System;
using System.Threading;

namespace Obvilix.Stubs.MbamAdministrationService
{
    public static class Program
    {
        /// <summary>usage: Obvilix.Stubs.MbamAdministrationService.exe [port]; serves until Ctrl+C.</summary>
        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 0;
            using (var standIn = new MbamAdministrationServiceStandIn(port))
            {
                Console.WriteLine("MBAM administration service stand-in on " + standIn.ServiceUri);
                var stop = new ManualResetEventSlim();
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.Wait();
            }
        }
    }
}

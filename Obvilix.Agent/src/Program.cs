using System;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using Obvilix.Core.Agent;
using Obvilix.Core.Common.WindowsService;
using Serilog;

namespace Obvilix.Agent
{
    /// <summary>
    /// Starts the Obvilix Agent (Obvilix.Core.Agent ObvilixAgentWindowsService): under the service control manager as a Windows
    /// service; from a console, or anywhere but Windows (mono Obvilix.Agent.exe), in the foreground until Ctrl+C.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var service = new ObvilixAgentWindowsService();

            if (!Environment.UserInteractive && RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                ServiceBase.Run(new AgentServiceHost(service));
                return 0;
            }

            using (var stop = new ManualResetEventSlim())
            {
                Console.CancelKeyPress += (sender, e) =>
                {
                    e.Cancel = true;
                    stop.Set();
                };

                service.OnStart(args).GetAwaiter().GetResult();
                Log.Information("Obvilix Agent running in the foreground; Ctrl+C stops it.");
                stop.Wait();
                service.OnStop().GetAwaiter().GetResult();
            }

            Log.Information("Obvilix Agent stopped.");
            Log.CloseAndFlush();
            return 0;
        }
    }

    /// <summary>
    /// The service control manager's view of the agent.
    /// </summary>
    internal sealed class AgentServiceHost : ServiceBase
    {
        private readonly IWindowsService _service;

        public AgentServiceHost(IWindowsService service)
        {
            ServiceName = "Obvilix Agent";
            _service = service;
        }

        protected override void OnStart(string[] args)
        {
            // The agent's start waits for its database migrations, which may retry: the service control manager gets
            // its answer at once.
            Task.Run(() => _service.OnStart(args));
        }

        protected override void OnStop()
        {
            _service.OnStop().GetAwaiter().GetResult();
            Log.CloseAndFlush();
        }
    }
}

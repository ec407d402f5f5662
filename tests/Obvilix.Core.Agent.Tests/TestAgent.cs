using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Obvilix.Core.Agent;
using Obvilix.Core.Agent.Client;

namespace Obvilix.Core.Agent.Tests
{
    /// <summary>
    /// The agent service as Obvilix.Agent.exe runs it, with a logger provider added so tests can read what it logs and
    /// its host's services.
    /// </summary>
    internal sealed class TestAgent : ObvilixAgentWindowsService
    {
        public LogCapture Logs { get; } = new LogCapture();

        public IServiceProvider Services => _host.Services;

        /// <summary>
        /// Also closes the log file the agent opened (one start per process outside the tests) and removes the
        /// registry key the test wrote.
        /// </summary>
        public override async Task OnStop()
        {
            // Mono's store keeps no friendly names, so each start makes the agent a new certificate: drop this one.
            var certificate = _host?.Services.GetService<AgentConnectionOptions>()?.AgentEnrollmentCertificate;
            if (certificate != null)
            {
                using (var store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
                {
                    store.Open(OpenFlags.ReadWrite);
                    foreach (var stored in store.Certificates.Find(X509FindType.FindByThumbprint, certificate.Thumbprint, false))
                    {
                        store.Remove(stored);
                    }
                }
            }

            await base.OnStop();
            Serilog.Log.CloseAndFlush();
            using (var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
            {
                hklm.DeleteSubKeyTree(AgentKey, false);
            }
        }

        protected override void ConfigureServices(IServiceCollection services, IConfiguration configuration)
        {
            base.ConfigureServices(services, configuration);
            services.AddSingleton<ILoggerProvider>(Logs);
        }

        /// <summary>
        /// Sets the machine up as the agent finds it: its registry key (the 32-bit view, as Windows redirects it) with
        /// the server URIs, or without them for standalone mode, and no database yet.
        /// </summary>
        public static void PrepareMachine(Uri serverUri)
        {
            // Obvilix.Core.LicenseManager keeps licences under %PROGRAMDATA%, which only Windows sets.
            if (Environment.GetEnvironmentVariable("PROGRAMDATA") == null)
            {
                Environment.SetEnvironmentVariable("PROGRAMDATA", Path.Combine(Path.GetTempPath(), "obvilix-agent-tests-programdata"));
            }

            foreach (var file in new[] { "", "-wal", "-shm" }.Select(x => DatabasePath + x).Where(File.Exists))
            {
                File.Delete(file);
            }

            using (var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
            {
                hklm.DeleteSubKeyTree(AgentKey, false);
                if (serverUri != null)
                {
                    using (var key = hklm.CreateSubKey(AgentKey))
                    {
                        key.SetValue("ServerUri", serverUri.ToString());
                        key.SetValue("AgentGatewayServerUri", serverUri.ToString());
                    }
                }
            }
        }

        public static string AgentKey => Environment.Is64BitOperatingSystem
            ? @"Software\WOW6432Node\Obvilix Software\Obvilix Agent"
            : @"Software\Obvilix Software\Obvilix Agent";

        public static string DatabasePath => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obvilix Software", "Obvilix Agent", "ObvilixAgent.sqlite");
    }

    internal sealed class LogCapture : ILoggerProvider, ILogger
    {
        private readonly ConcurrentQueue<string> _messages = new ConcurrentQueue<string>();

        public ILogger CreateLogger(string categoryName) => this;

        public IDisposable BeginScope<TState>(TState state) => null;

        public bool IsEnabled(LogLevel logLevel) => true;

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            _messages.Enqueue(formatter(state, exception) + (exception == null ? "" : " | " + exception.Message));
        }

        public bool Contains(string text) => _messages.Any(m => m.Contains(text));

        /// <summary>
        /// Waits up to a minute for a message holding <paramref name="text"/>.
        /// </summary>
        public bool WaitFor(string text)
        {
            return SpinWait.SpinUntil(() => Contains(text), TimeSpan.FromMinutes(1));
        }

        public void Dispose()
        {
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Agent.Models;
using Obvilix.Core.Agent.Services;
using Obvilix.Stubs.ManagementServer;
using Xunit;

namespace Obvilix.Core.Agent.Tests
{
    /// <summary>
    /// The agent service started as Obvilix.Agent.exe starts it, against the management-server stand-in on 127.0.0.1
    /// or standalone. One database and one registry key per machine: these run one after another.
    /// </summary>
    public class AgentServiceTests
    {
        [Fact]
        public void EnrolsWithTheManagementServer_AndKeepsItsCertificate()
        {
            using (var server = ManagementServerStandIn.Start())
            {
                TestAgent.PrepareMachine(server.BaseUri);
                var agent = new TestAgent();
                try
                {
                    agent.OnStart(new string[0]).GetAwaiter().GetResult();

                    // EnrollDomain is refused (no Windows authentication here), EnrollAnonymous answers.
                    Assert.True(agent.Logs.WaitFor("Successfully enrolled"));
                    Assert.True(SpinWait.SpinUntil(() => Enrollments(agent).Length == 1, TimeSpan.FromSeconds(30)));
                    var enrollment = Enrollments(agent).Single();
                    Assert.Equal(server.BaseUri.ToString(), enrollment.ServerUri);
                    Assert.Equal(server.ServerCertificate.Thumbprint, new X509Certificate2(enrollment.ServerCertificate).Thumbprint);

                    Assert.True(File.Exists(Path.Combine(server.DataDirectory, "enrollments", Environment.MachineName + ".json")));
                }
                finally
                {
                    agent.OnStop().GetAwaiter().GetResult();
                }
            }
        }

        [Fact]
        public void LicencesRefused_PluginsNotStarted()
        {
            using (var server = ManagementServerStandIn.Start())
            {
                TestAgent.PrepareMachine(server.BaseUri);
                var starts = AppDomain.CurrentDomain.GetData("ProbeAgentPlugin.Starts") as int? ?? 0;
                var agent = new TestAgent();
                try
                {
                    agent.OnStart(new string[0]).GetAwaiter().GetResult();

                    // The download is authenticated (the agent's token) and refused; no licence file is held.
                    Assert.True(agent.Logs.WaitFor("Failed to download license"));
                    Assert.True(agent.Logs.WaitFor("Agent will not start"));
                    Assert.True(agent.Logs.Contains("403"));
                    Assert.False(agent.Services.GetRequiredService<IPluginLoaderProvider>().PluginsLoaded);
                    Assert.Equal(starts, AppDomain.CurrentDomain.GetData("ProbeAgentPlugin.Starts") as int? ?? 0);
                }
                finally
                {
                    agent.OnStop().GetAwaiter().GetResult();
                }
            }
        }

        [Fact]
        public void WithoutServerUris_RunsStandaloneAndDropsOldEnrolments()
        {
            TestAgent.PrepareMachine(null);
            SeedEnrollment("http://127.0.0.1:1/");
            var agent = new TestAgent();
            try
            {
                agent.OnStart(new string[0]).GetAwaiter().GetResult();

                Assert.True(agent.Logs.WaitFor("deleting all enrollment records"));
                Assert.True(SpinWait.SpinUntil(() => Enrollments(agent).Length == 0, TimeSpan.FromSeconds(30)));
                Assert.True(agent.Services.GetRequiredService<IObvilixCoreAgent>().IsStandalone());
                Assert.False(agent.Logs.Contains("Attempting to enroll"));
            }
            finally
            {
                agent.OnStop().GetAwaiter().GetResult();
            }
        }

        [Fact]
        public void LoadsTheRegistrarsBesideIt()
        {
            TestAgent.PrepareMachine(null);
            var agent = new TestAgent();
            try
            {
                agent.OnStart(new string[0]).GetAwaiter().GetResult();

                // Obvilix.Probe.Agent.dll and Obvilix.RightClickTools.Agent.dll lie beside Obvilix.Core.Agent.dll;
                // their ServiceRegistrars add their plug-ins.
                var plugins = agent.Services.GetServices<IObvilixAgentPlugin>().Select(p => p.GetType().FullName).ToArray();
                Assert.Contains("Obvilix.Probe.Agent.ProbeAgentPlugin", plugins);
                Assert.Contains("Obvilix.RightClickTools.Agent.ObvilixRightClickToolsAgent", plugins);
            }
            finally
            {
                agent.OnStop().GetAwaiter().GetResult();
            }
        }

        [Fact]
        public void ServerUnreachable_EnrolmentFailsAndTheAgentStillStops()
        {
            // Nothing listens on port 1.
            TestAgent.PrepareMachine(new Uri("http://127.0.0.1:1/"));
            var agent = new TestAgent();
            try
            {
                agent.OnStart(new string[0]).GetAwaiter().GetResult();

                Assert.True(agent.Logs.WaitFor("Failed to enroll"));
                Assert.Empty(Enrollments(agent));
            }
            finally
            {
                // The enrolment service now waits five minutes before it tries again: stopping must not wait for it.
                var stop = agent.OnStop();
                Assert.True(stop.Wait(TimeSpan.FromSeconds(30)));
            }
        }

        [Fact]
        public void SetupProviders_KeepTheirStateAcrossLicenceEvents()
        {
            TestAgent.PrepareMachine(null);
            var agent = new TestAgent();
            try
            {
                agent.OnStart(new string[0]).GetAwaiter().GetResult();

                // Each licence event is handled in a scope of its own; the "done" flags must be the same objects.
                using (var first = agent.Services.CreateScope())
                using (var second = agent.Services.CreateScope())
                {
                    Assert.Same(first.ServiceProvider.GetRequiredService<IPluginLoaderProvider>(), second.ServiceProvider.GetRequiredService<IPluginLoaderProvider>());
                    Assert.Same(first.ServiceProvider.GetRequiredService<ISetupAgentUserProvider>(), second.ServiceProvider.GetRequiredService<ISetupAgentUserProvider>());
                }
            }
            finally
            {
                agent.OnStop().GetAwaiter().GetResult();
            }
        }

        private static EnrollmentModel[] Enrollments(TestAgent agent)
        {
            using (var scope = agent.Services.CreateScope())
            {
                return scope.ServiceProvider.GetRequiredService<EnrollmentDbContext>().Enrollment.AsNoTracking().ToArray();
            }
        }

        /// <summary>
        /// An enrolment left from an earlier run with a management server.
        /// </summary>
        private static void SeedEnrollment(string serverUri)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(TestAgent.DatabasePath));
            var options = new DbContextOptionsBuilder<EnrollmentDbContext>().UseSqlite("Data Source=" + TestAgent.DatabasePath).Options;
            using (var context = new EnrollmentDbContext(options))
            {
                context.Database.Migrate();
                context.Enrollment.Add(new EnrollmentModel { ServerUri = serverUri, ServerCertificate = new byte[] { 1 } });
                context.SaveChanges();
            }
        }
    }
}

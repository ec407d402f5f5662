/*
 * On each LicenseUpdatedEvent, rechecks the license in a new scope and, only if licensed, brings
 * up the licensed agent: it starts the SignalR client when enrolled, then loads plugins, verifies
 * the agent namespace and sets up the user agent. The last three steps are each guarded by a flag
 * on their provider, so the repeated events from periodic license downloads skip work already
 * done.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Agent.Client.Enrollment;
using Obvilix.Core.Agent.Services;
using Obvilix.Core.Agent.SignalR;
using Obvilix.Core.Common.Eventing.Host;

namespace Obvilix.Core.Agent.Eventing
{
    internal class LicenseUpdatedEventSubscriber: IHostedEventSubscriber<LicenseUpdatedEvent>
    {
        private readonly IServiceScopeFactory _scopeFactory;

        public LicenseUpdatedEventSubscriber(IServiceScopeFactory scopeFactory)
        {
            _scopeFactory = scopeFactory;
        }

        public async Task HandleEvent(LicenseUpdatedEvent eventData)
        {
            using (var scope = _scopeFactory.CreateScope())
            {
                var licenseProvider = scope.ServiceProvider.GetService<IAgentLicenseProvider>();
                var enrollmentProvider = scope.ServiceProvider.GetService<IEnrollmentProvider>();
                var setupAgentUserProvider = scope.ServiceProvider.GetService<ISetupAgentUserProvider>();
                var pluginLoaderProvider = scope.ServiceProvider.GetService<IPluginLoaderProvider>();
                var signalRClient = scope.ServiceProvider.GetService<ISignalRClient>();
                // The license is checked again rather than taken from the event, which carries
                // only a time and a type id.
                if (await licenseProvider.IsLicensed())
                {
                    // Unlike the steps below, starting SignalR has no done-flag here, so it is
                    // called on every licensed event while enrolled.
                    if (enrollmentProvider.IsEnrolled())
                    {
                        signalRClient.Start();
                    }

                    if (!pluginLoaderProvider.PluginsLoaded)
                    {
                        pluginLoaderProvider.LoadPlugins();
                    }

                    // Namespace verification comes before user agent setup within one handling;
                    // each is skipped once its flag reports it done.
                    if (!setupAgentUserProvider.ObvilixAgentNamespaceVerified)
                    {
                        setupAgentUserProvider.VerifyObvilixAgentNamespace();
                    }

                    if (!setupAgentUserProvider.UserAgentSetup)
                    {
                        setupAgentUserProvider.SetupUserAgent();
                    }
                }
            }
        }
    }
}

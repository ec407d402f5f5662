/*
 * Handles AgentEnrolledEvent by tracking a "Start" analytics event, downloading the license and,
 * if the agent is then licensed, publishing LicenseUpdatedEvent so LicenseUpdatedEventSubscriber
 * carries out the licensed setup. The subscriber holds only a scope factory, so each event
 * resolves its services from a new scope that is disposed when handling ends.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obvilix.Analytics;
using Obvilix.Core.Agent.Services;
using Obvilix.Core.Common.Eventing;
using Obvilix.Core.Common.Eventing.Host;

namespace Obvilix.Core.Agent.Eventing
{
    public class AgentEnrolledEventSubscriber : IHostedEventSubscriber<AgentEnrolledEvent>
    {
        private readonly IServiceScopeFactory _scopeFactory;

        public AgentEnrolledEventSubscriber(IServiceScopeFactory scopeFactory)
        {
            _scopeFactory = scopeFactory;
        }

        public async Task HandleEvent(AgentEnrolledEvent eventData)
        {
            // A scope per event keeps scoped services from being shared between handlings.
            using (var scope = _scopeFactory.CreateScope())
            {
                var licenseProvider = scope.ServiceProvider.GetService<IAgentLicenseProvider>();
                var eventPublisher = scope.ServiceProvider.GetRequiredService<IEventPublisher>();
                var logger = scope.ServiceProvider.GetRequiredService<ILogger<AgentEnrolledEventSubscriber>>();
                var analyticsClient = scope.ServiceProvider.GetRequiredService<IAnalyticsClient>();
                // Analytics failure is logged as a warning and swallowed, so licensing still
                // proceeds.
                try
                {
                    await analyticsClient.TrackEvent(
                        "Start",
                        "",
                        new Dictionary<string, string>());
                }
                catch (Exception e)
                {
                    logger.LogWarning(e,
                        "Failed to track event \"Start\" " +
                        "in ObvilixCoreAgent. " +
                        "This failure will not prevent the agent from connecting, but analytics will not be captured " +
                        "for this event. Check the analytics configuration if this message is occurring frequently");
                }

                // Download comes first so IsLicensed judges the freshly fetched license.
                // Exceptions from either call are not caught here and leave the handler.
                await licenseProvider.DownloadLicense();
                if (await licenseProvider.IsLicensed())
                {
                    // Published only when licensed; an unlicensed agent triggers no further setup
                    // from this event.
                    eventPublisher.Publish(new LicenseUpdatedEvent(DateTimeOffset.Now, LicenseUpdatedEvent.TypeId));
                }
            }
        }
    }
}

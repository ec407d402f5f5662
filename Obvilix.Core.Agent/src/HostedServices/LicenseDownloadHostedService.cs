/*
 * Background loop that refreshes the license periodically: once migrations finish, it waits the
 * provider's interval, downloads the license and, if the agent is licensed, publishes
 * LicenseUpdatedEvent so LicenseUpdatedEventSubscriber finishes any pending licensed setup. It
 * repeats until the host stops.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;
using Obvilix.Core.Agent.Eventing;
using Obvilix.Core.Agent.Services;
using Obvilix.Core.Common.Eventing;

namespace Obvilix.Core.Agent.HostedServices
{
    internal class LicenseDownloadHostedService: BackgroundService
    {
        private readonly IAgentLicenseProvider _licenseProvider;
        private readonly IEventPublisher _eventPublisher;
        private readonly IDatabaseMigrationProvider _databaseMigrationProvider;

        public LicenseDownloadHostedService(
            IAgentLicenseProvider licenseProvider,
            IEventPublisher eventPublisher,
            IDatabaseMigrationProvider databaseMigrationProvider)
        {
            _licenseProvider = licenseProvider;
            _eventPublisher = eventPublisher;
            _databaseMigrationProvider = databaseMigrationProvider;
        }

        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            await Task.Yield(); // yield control, so that the host startup doesn't get devoured by this task
            await _databaseMigrationProvider.WaitForMigrations();

            while (!stoppingToken.IsCancellationRequested)
            {
                // The wait comes first, so the loop's first download happens one interval after
                // startup; the download right after enrollment is done by
                // AgentEnrolledEventSubscriber. Cancellation during the wait throws out of the
                // loop rather than reaching the while check.
                await Task.Delay(_licenseProvider.WaitForDownloadLicenseTime, stoppingToken);
                // An exception from DownloadLicense or IsLicensed is not caught here and ends the
                // loop.
                await _licenseProvider.DownloadLicense();
                if (await _licenseProvider.IsLicensed())
                {
                    _eventPublisher.Publish(new LicenseUpdatedEvent(DateTimeOffset.Now,
                        LicenseUpdatedEvent.TypeId));
                }
            }
        }
    }
}

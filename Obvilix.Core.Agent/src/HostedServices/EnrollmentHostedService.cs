/*
 * Background startup task that gets the agent enrolled and announces it. After database migrations
 * finish, a standalone agent skips enrollment: it publishes LicenseUpdatedEvent if already
 * licensed and deletes every stored enrollment. Otherwise it retries EnrollAndVerify until one
 * succeeds, waiting the provider's retry interval between attempts, then publishes
 * AgentEnrolledEvent, whose subscriber downloads the license. The task runs once per host start
 * and ends after publishing.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Agent.Client.Enrollment;
using Obvilix.Core.Agent.Eventing;
using Obvilix.Core.Agent.Services;
using Obvilix.Core.Common.Eventing;

namespace Obvilix.Core.Agent.HostedServices
{
    internal class EnrollmentHostedService : BackgroundService
    {
        private readonly ILogger<EnrollmentHostedService> _logger;
        private readonly IEventPublisher _eventPublisher;
        private readonly IDatabaseMigrationProvider _databaseMigrationProvider;
        private readonly IAgentLicenseProvider _licenseProvider;
        private readonly IEnrollmentProvider _enrollmentProvider;

        public EnrollmentHostedService(
            IAgentLicenseProvider licenseProvider,
            IEnrollmentProvider enrollmentProvider,
            IEventPublisher eventPublisher,
            IDatabaseMigrationProvider databaseMigrationProvider,
            ILogger<EnrollmentHostedService> logger)
        {
            _logger = logger;
            _eventPublisher = eventPublisher;
            _databaseMigrationProvider = databaseMigrationProvider;
            _licenseProvider = licenseProvider;
            _enrollmentProvider = enrollmentProvider;
        }

        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            await Task.Yield(); // yield control, so that the host startup doesn't get devoured by this task
            // The Enrollment table is created by a migration, so no enrollment state is read until
            // migrations complete.
            await _databaseMigrationProvider.WaitForMigrations();

            // Checked only once; inside the retry loop, cancellation arrives through the
            // Task.Delay token instead.
            if (stoppingToken.IsCancellationRequested)
            {
                return;
            }

            if (_enrollmentProvider.IsStandalone())
            {
                // Standalone agents never publish AgentEnrolledEvent, so the licensed setup is
                // triggered directly here.
                if (await _licenseProvider.IsLicensed())
                {
                    _eventPublisher.Publish(new LicenseUpdatedEvent(DateTimeOffset.Now,
                        LicenseUpdatedEvent.TypeId));
                }

                _logger.LogInformation("Standalone mode detected, deleting all enrollment records.");
                _enrollmentProvider.DeleteAllEnrollments();
                return;
            }

            var enrolled = _enrollmentProvider.IsEnrolled();
            // If already enrolled at start, the loop is skipped and AgentEnrolledEvent is
            // published straight away.
            while (!enrolled)
            {
                try
                {
                    // A false result and a thrown exception both count as failure and lead to a
                    // retry; only the exception is logged.
                    enrolled = await _enrollmentProvider.EnrollAndVerify();
                }
                catch (Exception fault)
                {
                    _logger?.LogError(fault, "Failed to enroll, retrying in {WaitForTryEnrollAgainTime}: ",
                        _enrollmentProvider.WaitForTryEnrollAgainTime);
                }

                if (!enrolled)
                {
                    // Cancelling during this wait throws out of ExecuteAsync, so no
                    // AgentEnrolledEvent is published on shutdown.
                    await Task.Delay(_enrollmentProvider.WaitForTryEnrollAgainTime, stoppingToken);
                }
            }

            // Reached only after a successful enrollment or when enrollment already existed.
            _eventPublisher.Publish(new AgentEnrolledEvent(DateTimeOffset.Now, AgentEnrolledEvent.TypeId));
        }
    }
}

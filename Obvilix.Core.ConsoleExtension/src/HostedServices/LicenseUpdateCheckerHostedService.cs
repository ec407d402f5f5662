/*
 * Checks in the background, at most once a day, whether the license should be renewed, and asks
 * the license provider to update it. StartAsync starts the work on a thread-pool task and returns
 * at once, so host startup never waits for the check or its network calls. The task resolves the
 * license provider and client from its own scope. It skips everything if the stored last-check
 * time is under a day old. Otherwise it updates after a version comparison when no management
 * server is configured, or when a license status reports pending expiration. Each update path
 * saves LastLicenseCheck before calling UpdateLicenseAsync.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Services.Licensing;
using Obvilix.Core.ConsoleExtension.Services.Settings;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.LicenseManager;
namespace Obvilix.Core.ConsoleExtension.HostedServices
{
    internal class LicenseUpdateCheckerHostedService : IHostedService
    {
        private readonly ILogger<LicenseUpdateCheckerHostedService> _logger;
        private readonly IWritableOptions<CoreSettings> _coreSettings;
        private readonly IServiceProvider _serviceProvider;
        private readonly IProductVersionService _productVersionService;

        public LicenseUpdateCheckerHostedService(IProductVersionService productVersionService,
            IServiceProvider serviceProvider, ILogger<LicenseUpdateCheckerHostedService> logger, IWritableOptions<CoreSettings> coreSettings)
        {
            _logger = logger;
            _coreSettings = coreSettings;
            _serviceProvider = serviceProvider;
            _productVersionService = productVersionService;
        }

        public Task StartAsync(CancellationToken cancellationToken)
        {
            using (_logger.BeginScope(nameof(StartAsync)))
            {
                _logger.LogDebug("Start");
                // The task is discarded, so the exception rethrown at its end shows up only on
                // that task and never reaches the host; StartAsync has already returned by then.
                _ = Task.Run(async () =>
                {
                    // The provider and client are resolved from this scope, which is disposed when
                    // the lambda ends, after any awaited update has finished.
                    using var scope = _serviceProvider.CreateScope();
                    try
                    {
                        var licenseProvider = scope.ServiceProvider.GetService<Obvilix.Core.LicenseManager.ILicenseProvider>();
                        var licenseClient = scope.ServiceProvider.GetService<ILicenseClient>();

                        // Skips when the last check is newer than one day ago. With a check at
                        // 10:00 yesterday and now at 09:00, now minus one day is 09:00 yesterday,
                        // which is earlier, so no check runs.
                        if (DateTime.Now.AddDays(-1) < _coreSettings.Value.LastLicenseCheck)
                        {
                            _logger.LogDebug("Recent license check detected.");
                            return;
                        }

                        _logger.LogDebug("Getting Console Extension Update Info.");

                        // Fetched before the server test and outside the inner try, so a failure
                        // here goes to the outer handler and ends the run.
                        var extensionUpdateInfo = await _productVersionService.GetConsoleExtensionVersionInformation();

                        if (string.IsNullOrEmpty(_coreSettings.Value.ObvilixManagementServer))
                        {
                            // Errors in this branch, including a failing update, are logged and
                            // swallowed so the license status check below still runs.
                            try
                            {
                                // The update runs when no latest version is reported or when the
                                // running assembly's version is higher than the reported one;
                                // otherwise control falls through to the status check.
                                if (extensionUpdateInfo.LatestVersion == null ||
                                       System.Reflection.Assembly.GetExecutingAssembly().GetName().Version >
                                    extensionUpdateInfo.LatestVersion)
                                {
                                    _logger.LogInformation("Detected new version ({Version}), attempting to update license.", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version);
                                    // The timestamp is saved before the update, so even an update
                                    // that fails postpones the next check by a day.
                                    _coreSettings.Update(opt =>
                                    {
                                        opt.LastLicenseCheck = DateTime.Now;
                                    });
                                    await licenseProvider.UpdateLicenseAsync();
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {
                                _logger.LogError(ex, "ERROR: LicenseUpdateCheckerHostedService - ");
                            }
                        }

                        //Get license status
                        var status = await licenseClient.GetLicenseStatus();

                        // Stops at the first pending-expiration entry, so this loop issues at most
                        // one update; other statuses leave LastLicenseCheck unchanged.
                        foreach (var licenseStatus in status)
                        {
                            if (licenseStatus.Status == ObvilixLicenseFileStatus.PendingExpiration)
                            {
                                _logger.LogInformation("License is pending expiration, new license check will be issued.");
                                _coreSettings.Update(opt =>
                                {
                                    opt.LastLicenseCheck = DateTime.Now;
                                });
                                await licenseProvider.UpdateLicenseAsync();
                                return;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex, "ERROR: LicenseUpdateCheckerHostedService - ");
                        throw;
                    }
                });
                _logger.LogDebug("End");
            }
            return Task.CompletedTask;
        }

        public Task StopAsync(CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }
    }
}

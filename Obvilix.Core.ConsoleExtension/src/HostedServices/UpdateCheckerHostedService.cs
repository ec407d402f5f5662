/*
 * Checks whether newer management server or console extension versions exist, at most once per
 * day, each time the host starts, and shows an update window when server settings allow.
 * StartAsync returns at once and does the work on a thread-pool task: it compares LastUpdateCheck
 * with now, saves the new check time, reads three display settings through the Administration
 * GetAllSettings action, then fetches version information from IProductVersionService. Products
 * are flagged by major.minor comparisons, with patch-level differences counting only when bugfix
 * prompts are enabled. The window is created on the WPF dispatcher, errors are logged and sent to
 * analytics, and StopAsync does nothing.
 */
using System.Diagnostics;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Services.Settings;
using Obvilix.Core.ConsoleExtension.Shared.UI.UpdateWindow;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Settings;

using static Obvilix.Core.ConsoleExtension.Shared.UI.UpdateWindow.UpdateWindow;
using Obvilix.Core.ConsoleExtension.Common;

namespace Obvilix.Core.ConsoleExtension.HostedServices
{
    /// <summary>
    /// Keeps no state beyond injected services; the daily throttle lives in the persisted
    /// CoreSettings.LastUpdateCheck value.
    /// </summary>
    internal class UpdateCheckerHostedService : IHostedService
    {
        // Declare our IServices
        private readonly IServiceProvider _serviceProvider;
        /// <summary>
        /// Used only to report exceptions caught by the background check.
        /// </summary>
        private readonly IAnalyticsClient<UpdateCheckerHostedService> _analyticsClient;
        /// <summary>
        /// Writable settings whose LastUpdateCheck timestamp throttles the check and is saved
        /// through Update.
        /// </summary>
        private readonly IWritableOptions<CoreSettings> _coreSettings;
        private readonly ILogger<UpdateCheckerHostedService> _logger;
        private readonly IProductVersionService _productVersionService;

        // Constructor
        public UpdateCheckerHostedService(IServiceProvider serviceProvider, IAnalyticsClient<UpdateCheckerHostedService> analyticsClient, IWritableOptions<CoreSettings> coreSettings, ILogger<UpdateCheckerHostedService> logger, IProductVersionService productVersionService)
        {
            _serviceProvider = serviceProvider;
            _analyticsClient = analyticsClient;
            _coreSettings = coreSettings;
            _logger = logger;
            _productVersionService = productVersionService;
        }

        // This method will be called when the process is starting. It shouldn't block, so you should do any long running work on another thread.
        public Task StartAsync(CancellationToken cancellationToken)
        {
            _logger.LogDebug("UpdateCheckerHostedService() - Start");
            // Fire-and-forget: the task is neither awaited nor stored and ignores
            // cancellationToken, so host startup never waits on network calls and StopAsync cannot
            // cancel it.
            Task.Run(async () =>
            {
                // The URL provider and client factory are resolved from this scope, which is
                // disposed when the check ends.
                using(var scope = _serviceProvider.CreateScope())
                {
                    try
                    {
                        _logger.LogDebug("UpdateCheckerHostedService() - Getting settings.");
                        var lastRun = DateTime.Now;
                        // Local time is used. Last check yesterday 09:00 and now today 10:00 gives
                        // now minus one day = yesterday 10:00, which is at or after 09:00, so the
                        // check runs; at today 08:00 it would not.
                        if (lastRun.AddDays(-1) >= _coreSettings.Value.LastUpdateCheck)
                        {
                            // The new time is saved before any network call, so a failed check
                            // still waits another day before retrying.
                            _coreSettings.Update(opt => opt.LastUpdateCheck = DateTime.Now);
                            _logger.LogDebug("UpdateCheckerHostedService() - Settings saved.");

                            // All three flags start false, so a setting missing from the response
                            // keeps its prompt off.
                            var displayLicensePromptsToUsers = false;
                            var displayUpdatePromptsToUsers = false;
                            var displayBugfixUpdatePromptsToUsers = false;
                            var urlProvider = scope.ServiceProvider.GetRequiredService<IObvilixServerUrlProvider>();
                            var obvilixClientFactory = scope.ServiceProvider.GetRequiredService<IObvilixClientFactory>();
                            var obvilixClient = obvilixClientFactory.CreateClient();

                            _logger.LogDebug("UpdateCheckerHostedService() - Run Administration.GetAllSettings action.");
                            // Each result's Result.Result is cast to Setting; entries of any other
                            // type become null and are ignored by the null-conditional name
                            // checks.
                            var settingsAction = await obvilixClient.RunAction("Administration", "GetAllSettings", new List<Dictionary<string,object>>(), null, null);
                            foreach (var result in settingsAction)
                            {
                                var setting = result.Result.Result as Setting;
                                if(setting?.Name == "DisplayLicensePromptsToUsers")
                                {
                                    // Lower-casing makes "True" and "TRUE" count as true; any
                                    // other text, such as "1", is false. If a name repeats, the
                                    // last entry wins.
                                    displayLicensePromptsToUsers = setting.Value.ToLower() == "true";
                                }
                                if(setting?.Name == "DisplayUpdatePromptsToUsers")
                                {
                                    displayUpdatePromptsToUsers = setting.Value.ToLower() == "true";
                                }
                                if(setting?.Name == "DisplayBugfixUpdatePromptsToUsers")
                                {
                                    displayBugfixUpdatePromptsToUsers = setting.Value.ToLower() == "true";
                                }
                            }

                            // License prompts alone still fetch and log version information, but
                            // only displayUpdatePromptsToUsers can lead to a window.
                            if(displayLicensePromptsToUsers || displayUpdatePromptsToUsers) 
                            {
                                _logger.LogDebug("UpdateCheckerHostedService() - Getting Management Server Update Info.");
                                var managementServerVersionInformation = await _productVersionService.GetManagementServerVersionInformation(obvilixClientFactory);

                                _logger.LogDebug("UpdateCheckerHostedService() - Getting Console Extension Update Info.");
                                var consoleExtensionVersionInformation = await _productVersionService.GetConsoleExtensionVersionInformation();

                                var updatedProducts = UpdatedProducts.None;

                                // An unparsable or null download URL becomes null instead of
                                // failing the whole check, which then blocks the prompt for that
                                // product.
                                Uri? managementServerDownloadUri = null;
                                try
                                {
                                    managementServerDownloadUri = new Uri(managementServerVersionInformation.DownloadURL);
                                }
                                catch 
                                {
                                    managementServerDownloadUri = null;
                                }

                                Uri? consoleExtensionDownloadUri = null;
                                try
                                {
                                    consoleExtensionDownloadUri = new Uri(consoleExtensionVersionInformation.DownloadURL);
                                }
                                catch
                                {
                                    consoleExtensionDownloadUri = null;
                                }

                                _logger.LogInformation("Latest Management Server version {latestVersion} at URL {updateUrl}", managementServerVersionInformation?.LatestVersion, managementServerDownloadUri);
                                _logger.LogInformation("Latest Console Extension version {latestVersion} at URL {updateUrl}", consoleExtensionVersionInformation?.LatestVersion, consoleExtensionDownloadUri);

                                if (displayUpdatePromptsToUsers)
                                {
                                    // With a debugger attached no window appears, but the versions
                                    // above are still logged.
                                    if (Debugger.IsAttached)
                                    {
                                        _logger.LogInformation("UpdateCheckerHostedService() - Skipping display because debugger is attached.");
                                    }
                                    else
                                    {
                                        _logger.LogDebug("UpdateCheckerHostedService() - Update info will be displayed to user.");
                                        var consoleExtensionDownloadUrl = "";
                                        var consoleExtensionReleaseNotes = "";
                                        try
                                        {
                                            // An empty registry URL suppresses the management
                                            // server prompt but not the console extension prompt,
                                            // which does not check it.
                                            var updateUrl = urlProvider.GetServerUri();
                                            if (
                                                !string.IsNullOrEmpty(updateUrl)
                                                && managementServerVersionInformation.LatestVersion != null
                                                && managementServerVersionInformation.ServerInformation != null
                                                && managementServerDownloadUri != null
                                                && !string.IsNullOrEmpty(managementServerDownloadUri.Host)
                                                && managementServerDownloadUri.Host.ToLower().EndsWith("vendor.example")
                                                && !string.IsNullOrEmpty(updateUrl)
                                            )
                                            {
                                                var truncatedCurrentVersion = new Version(managementServerVersionInformation.ServerInformation.Version.Major, managementServerVersionInformation.ServerInformation.Version.Minor, 0, 0);
                                                var truncatedPublicVersion = new Version(managementServerVersionInformation.LatestVersion.Major, managementServerVersionInformation.LatestVersion.Minor, 0, 0);
                                                if (truncatedCurrentVersion < truncatedPublicVersion || (managementServerVersionInformation.ServerInformation.Version < managementServerVersionInformation.LatestVersion && displayBugfixUpdatePromptsToUsers))
                                                {
                                                    // Flags are combined with bitwise OR, so both
                                                    // products can be set at once.
                                                    updatedProducts = updatedProducts | UpdatedProducts.ObvilixManagementServer;
                                                }
                                            }

                                            if (
                                                consoleExtensionVersionInformation.LatestVersion != null
                                                && consoleExtensionVersionInformation.RunningVersion != null
                                                && consoleExtensionDownloadUri != null
                                                && !string.IsNullOrEmpty(consoleExtensionDownloadUri.Host)
                                                && consoleExtensionDownloadUri.Host.ToLower().EndsWith("vendor.example")
                                            )
                                            {
                                                // Same major.minor rule as the server check, applied
                                                // to the running and latest console extension
                                                // versions.
                                                var truncatedRunningVersion = new Version(consoleExtensionVersionInformation.RunningVersion.Major, consoleExtensionVersionInformation.RunningVersion.Minor, 0, 0);
                                                var truncatedLatestVersion = new Version(consoleExtensionVersionInformation.LatestVersion.Major, consoleExtensionVersionInformation.LatestVersion.Minor, 0, 0);
                                                if (truncatedRunningVersion < truncatedLatestVersion || (consoleExtensionVersionInformation.RunningVersion < consoleExtensionVersionInformation.LatestVersion && displayBugfixUpdatePromptsToUsers))
                                                {
                                                    // Only the console extension supplies a download URL
                                                    // and release notes for the window; both stay empty
                                                    // when only the server is flagged.
                                                    consoleExtensionDownloadUrl = consoleExtensionVersionInformation.DownloadURL;
                                                    consoleExtensionReleaseNotes = consoleExtensionVersionInformation.ReleaseNotes;
                                                    // The console extension update is recorded as the
                                                    // RightClickTools flag.
                                                    updatedProducts = updatedProducts | UpdatedProducts.RightClickTools;
                                                }
                                            }
                                        }
                                        catch (Exception exp)
                                        {
                                            // Flags set before an error are kept, so a server flag
                                            // set before a failure in the console extension block
                                            // still shows the window.
                                            _logger.LogError(exp, "CheckForUpdatesBackgroundThread()");
                                        }
                                        if (updatedProducts != UpdatedProducts.None)
                                        {
                                            _logger.LogDebug("UpdateCheckerHostedService() - Displaying Console Extension update info to user.");
                                            // Invoke creates and shows the window on the UI thread
                                            // and blocks this task until Show returns; without a
                                            // WPF application, Application.Current is null and
                                            // nothing is shown.
                                            System.Windows.Application.Current?.Dispatcher.Invoke(() =>
                                            {
                                                var updateWindow = new UpdateWindow(updatedProducts, consoleExtensionReleaseNotes, consoleExtensionDownloadUrl)
                                                {
                                                    Topmost = true,
                                                };
                                                updateWindow.Show();
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception exp)
                    {
                        // For failures after the timestamp update, the saved time means no new
                        // check happens until a day has passed.
                        _analyticsClient.TrackException(exp, new Dictionary<string, string>());
                        _logger.LogError(exp, "UpdateCheckerHostedService()");
                    }
                }
            });
            // Logged right after the task is queued, usually before the check has done any work.
            _logger.LogDebug("UpdateCheckerHostedService() - End");
            return Task.CompletedTask;
        }

        // This method will be called when the process is stopping
        public Task StopAsync(CancellationToken cancellationToken)
        {
            // Neither stops nor waits for the background check started in StartAsync.
            return Task.CompletedTask;
        }
    }
}

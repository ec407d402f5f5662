/*
 * Backs the general settings page, which draws on three sources. Local values live in writable
 * CoreSettings options, the server URI comes from a URL provider, and global settings are read
 * from and written to the server through a client. The constructor fills the local values
 * synchronously and then starts an unawaited background task. That task checks the license, loads
 * each known global setting by name, and finally subscribes to PropertyChanged and clears
 * Executing. Save writes the local options, saves a changed server URI by running an elevated
 * helper process, and then pushes every global setting back to the server.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Services.Settings;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.General
{
    internal class GeneralViewModel : ObservableObject, IGeneralViewModel
    {
        /// <summary>
        /// A new client is created from this factory for each load and for each save.
        /// </summary>
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IWritableOptions<CoreSettings> _coreSettings;
        private readonly ILicenseService _licenseService;
        private readonly ILogger<GeneralViewModel> _logger;
        /// <summary>
        /// Permits one save run at a time; Save requests made while a run is active are ignored.
        /// </summary>
        private readonly SemaphoreSlim _saveLock = new SemaphoreSlim(1, 1);

        private bool _analytics;
        private bool _checkForBugfixUpdates;
        private bool _checkForUpdates;
        private bool _checkLicenses;
        private bool _dnsReverseLookup;
        private bool _enterprise;
        private bool _executing;
        private bool _ping;
        private bool _runInConfigMgrConsoleProcess;
        private bool _unsavedChanges;
        private bool _useFqdn;
        private bool _useIp;
        private bool _verifyWmi;
        private string _xmlPath;

        public GeneralViewModel(IObvilixClientFactory clientFactory,
            IWritableOptions<CoreSettings> coreSettings,
            IObvilixServerUrlProvider obvilixServerUrlProvider,
            ILicenseService licenseService, ILogger<GeneralViewModel> logger)
        {
            _clientFactory = clientFactory;
            _coreSettings = coreSettings;
            _licenseService = licenseService;
            _logger = logger;

            Save = new Command(SaveCommandAsync);

            // Set before loading starts, so the page reads as busy until the background load
            // clears the flag in its finally block.
            Executing = true;

            // Keeps the provider's value as the baseline that ServerUriChanged is compared
            // against; assigning the same value on the next line leaves that flag false.
            _serverUriOriginal = obvilixServerUrlProvider.GetServerUri();
            ServerUri = _serverUriOriginal;
            RunInConfigMgrConsoleProcess = _coreSettings.Value.RunInConfigMgrConsoleProcess;

            var xmlPath = _coreSettings.Value.XmlInstallPath;
            // Falls back to the Default Menus folder beside the assembly when the stored path is
            // empty or no longer exists. For example, a stored path to a deleted folder becomes
            // InstallPath\Default Menus.
            if (string.IsNullOrEmpty(xmlPath) || !Directory.Exists(xmlPath))
                xmlPath = Path.Combine(InstallPath, "Default Menus");
            XmlPath = xmlPath;

#pragma warning disable 4014
            // Not awaited, so the constructor returns at once and these properties are assigned
            // later from a worker thread as results arrive.
            Task.Run(async () =>
            {
                try
                {
                    var licenseStatus = await _licenseService.GetLicenseStatus(LicenseType.ObvilixConsoleExtensions);
                    // Only a licensed, non-trial status counts as Enterprise; a licensed trial
                    // gives false.
                    Enterprise = licenseStatus.IsLicensed && !licenseStatus.IsTrial;

                    var client = _clientFactory.CreateClient();
                    var items = await client.GetAllSettings();
                    // Setting names must match exactly, and unknown names are ignored. A value
                    // counts as true only when it lowercases to "true", so "True" and "TRUE" give
                    // true, while "1" or "yes" give false. Null entries match no name and are
                    // skipped.
                    foreach (var setting in items)
                    {
                        if (setting?.Name == "PingComputerBeforeRunningTools")
                            Ping = setting.Value.ToLower() == "true";

                        if (setting?.Name == "DisplayUpdatePromptsToUsers")
                            CheckForUpdates = setting.Value.ToLower() == "true";

                        if (setting?.Name == "DisplayBugfixUpdatePromptsToUsers")
                            CheckForBugfixUpdates = setting.Value.ToLower() == "true";

                        if (setting?.Name == "DisplayLicensePromptsToUsers")
                            CheckLicenses = setting.Value.ToLower() == "true";

                        if (setting?.Name == "DNSReverseLookup")
                            DnsReverseLookup = setting.Value.ToLower() == "true";

                        if (setting?.Name == "ProvideAnalyticsDataToObvilix")
                            Analytics = setting.Value.ToLower() == "true";

                        if (setting?.Name == "UseFQDN")
                            UseFqdn = setting.Value.ToLower() == "true";

                        if (setting?.Name == "UseIPInsteadOfComputerName")
                            UseIP = setting.Value.ToLower() == "true";

                        if (setting?.Name == "VerifyComputerNameViaWMI")
                            VerifyWmi = setting.Value.ToLower() == "true";
                    }
                }
                catch (Exception ex)
                {
                    // A failed license check or settings load is only logged, and any property not
                    // yet assigned keeps its default of false.
                    _logger?.LogError(ex, $"{nameof(GeneralViewModel)}()");
                }
                finally
                {
                    // The subscription is made here, after loading, so the values assigned during
                    // the load do not mark the page as changed. It happens whether loading
                    // succeeded or failed.
                    PropertyChanged += GeneralViewModel_PropertyChanged;
                    Executing = false;
                }
            });
#pragma warning restore 4014
        }

        private void GeneralViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any change other than the two bookkeeping flags marks the page dirty. This includes
            // ServerUriChanged, which the ServerUri setter updates.
            if (e.PropertyName != nameof(UnsavedChanges) && e.PropertyName != nameof(Executing))
                UnsavedChanges = true;
        }

        public bool Analytics
        {
            get => _analytics;
            set => SetProperty(ref _analytics, value);
        }

        public bool CheckForBugfixUpdates
        {
            get => _checkForBugfixUpdates;
            set => SetProperty(ref _checkForBugfixUpdates, value);
        }

        public bool CheckForUpdates
        {
            get => _checkForUpdates;
            set => SetProperty(ref _checkForUpdates, value);
        }

        public bool CheckLicenses
        {
            get => _checkLicenses;
            set => SetProperty(ref _checkLicenses, value);
        }

        public bool DnsReverseLookup
        {
            get => _dnsReverseLookup;
            set => SetProperty(ref _dnsReverseLookup, value);
        }

        public bool Enterprise
        {
            get => _enterprise;
            set => SetProperty(ref _enterprise, value);
        }

        public bool Executing
        {
            get => _executing;
            set => SetProperty(ref _executing, value);
        }

        /// <summary>
        /// Returns the folder of the executing assembly. It is used for the default menu folder and
        /// is saved as ToolInstallPath.
        /// </summary>
        public string InstallPath
        {
            get
            {
                return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }
        }

        public bool Ping
        {
            get => _ping;
            set => SetProperty(ref _ping, value);
        }

        public bool RunInConfigMgrConsoleProcess
        {
            get => _runInConfigMgrConsoleProcess;
            set => SetProperty(ref _runInConfigMgrConsoleProcess, value);
        }

        public bool UnsavedChanges
        {
            get => _unsavedChanges;
            set => SetProperty(ref _unsavedChanges, value);
        }

        public bool UseFqdn
        {
            get => _useFqdn;
            set => SetProperty(ref _useFqdn, value);
        }

        public bool UseIP
        {
            get => _useIp;
            set => SetProperty(ref _useIp, value);
        }


        #region Server Uri

        private string _serverUriOriginal;
        private string _serverUri;
        private bool _serverUriChanged;

        public string ServerUri
        {
            get => _serverUri;
            set
            {
                SetProperty(ref _serverUri, value);
                // Recomputed on each assignment, so editing the URI back to its original text
                // clears the flag again.
                ServerUriChanged = _serverUriOriginal != _serverUri;
            }
        }

        public bool ServerUriChanged
        {
            get => _serverUriChanged;
            set => SetProperty(ref _serverUriChanged, value);
        }

        #endregion

        public bool VerifyWmi
        {
            get => _verifyWmi;
            set => SetProperty(ref _verifyWmi, value);
        }

        public string XmlPath
        {
            get => _xmlPath;
            set => SetProperty(ref _xmlPath, value);
        }

        public string Version
        {
            get
            {
                Version version = Assembly.GetExecutingAssembly().GetName().Version;
                var vSplit = version.ToString().Split('.');
                var v = vSplit.Take(3);
                var result = String.Join(".", v);

                return result;
            }
        }

        public ICommand Save { get; set; }

        private async void SaveCommandAsync()
        {
            // WaitAsync(0) returns false immediately when a save already holds the lock, so the
            // extra request is ignored.
            if (!await _saveLock.WaitAsync(0))
                return;

            Executing = true;
#pragma warning disable 4014
            // The work runs on a worker thread and is not awaited. The lock is therefore held
            // until this task's finally block, not until this method returns.
            Task.Run(async () =>
#pragma warning restore 4014
            {
                try
                {
                    // Local options are written first, so if a later step throws they stay saved
                    // while UnsavedChanges remains true.
                    _coreSettings.Update(opt =>
                    {
                        opt.RunInConfigMgrConsoleProcess = RunInConfigMgrConsoleProcess;
                        opt.ToolInstallPath = InstallPath;
                        opt.XmlInstallPath = XmlPath;
                    });

                    // Skipped when the URI is unchanged. An invalid URI throws
                    // InvalidDataException here, and none of the server settings below are then
                    // written.
                    if (ServerUriChanged)
                        SaveServerUri();

                    var client = _clientFactory.CreateClient();
                    // bool.ToString writes "True" or "False". The load path compares lowercased
                    // values, so these read back correctly.
                    await client.ChangeGlobalSetting("PingComputerBeforeRunningTools", Ping.ToString());
                    await client.ChangeGlobalSetting("DisplayUpdatePromptsToUsers", CheckForUpdates.ToString());
                    await client.ChangeGlobalSetting("DisplayBugfixUpdatePromptsToUsers", CheckForBugfixUpdates.ToString());
                    await client.ChangeGlobalSetting("DisplayLicensePromptsToUsers", CheckLicenses.ToString());
                    await client.ChangeGlobalSetting("DNSReverseLookup", DnsReverseLookup.ToString());
                    await client.ChangeGlobalSetting("ProvideAnalyticsDataToObvilix", Analytics.ToString());
                    await client.ChangeGlobalSetting("UseFQDN", UseFqdn.ToString());
                    await client.ChangeGlobalSetting("UseIPInsteadOfComputerName", UseIP.ToString());
                    await client.ChangeGlobalSetting("VerifyComputerNameViaWMI", VerifyWmi.ToString());

                    UnsavedChanges = false;
                }
                catch (InvalidDataException invalidDataException)
                {
                    System.Windows.MessageBox.Show(invalidDataException.Message);
                    _logger?.LogWarning(invalidDataException, $"{nameof(SaveServerUri)}()");
                }
                catch (Exception exception)
                {
                    System.Windows.MessageBox.Show(exception.Message);
                    _logger?.LogError(exception, $"{nameof(GeneralViewModel)}()");
                }
                finally
                {
                    Executing = false;
                    _saveLock.Release();
                }
            });
        }


        /// <summary>
        /// Persists the server URI by running Obvilix.ConsoleExtension.exe from the assembly folder
        /// with the setrmsurl argument, using the runas verb, and waiting for it to exit. An empty
        /// URI runs setrmsurl with no URL. A non-empty one must parse as an absolute http or https
        /// URI, or InvalidDataException is thrown before anything is started.
        /// </summary>
        private void SaveServerUri()
        {
            var psi = new ProcessStartInfo()
            {
                Arguments = "setrmsurl"
            };
            if (!string.IsNullOrEmpty(ServerUri))
            {
                if (Uri.TryCreate(ServerUri, UriKind.Absolute, out var uriResult) && (uriResult.Scheme == Uri.UriSchemeHttp || uriResult.Scheme == Uri.UriSchemeHttps))
                {
                    psi.Arguments = "setrmsurl --serverurl " + uriResult.AbsoluteUri.TrimEnd('/');
                }
                else
                {
                    throw new InvalidDataException("The server path is not valid.");
                }
            }

            // CodeBase is a file URI, so its path is unescaped to get a usable folder name, for
            // example one containing spaces.
            var extensionPath = Path.GetDirectoryName(Uri.UnescapeDataString(new UriBuilder(Assembly.GetExecutingAssembly().CodeBase).Path));
            psi.FileName = Path.Combine(extensionPath, "Obvilix.ConsoleExtension.exe");
            psi.Verb = "runas";
            using (var process = Process.Start(psi))
            {
                // Waits at most 30000 ms, which is 30 seconds. On timeout a TimeoutException
                // reaches the save's general catch and is shown and logged.
                var exited = process.WaitForExit(30000);
                if (!exited)
                {
                    throw new TimeoutException("Timed out trying to save Sever URI.");
                }
            }

            // Reached only after the helper exits within the limit. The saved value becomes the
            // new baseline and ServerUriChanged reads false.
            _serverUriOriginal = ServerUri;
            ServerUriChanged = false;
        }
    }
}

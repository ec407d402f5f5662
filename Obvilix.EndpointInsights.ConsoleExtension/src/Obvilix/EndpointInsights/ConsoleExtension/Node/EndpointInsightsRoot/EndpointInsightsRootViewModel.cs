/*
 * Builds a dashboard of report categories for one site, identified by the SMS provider name and
 * the site code, and shows license state and remote server status to a WPF view. Refresh drives
 * the live path. It starts an unawaited server test and starts the license check, keeping its
 * task. It then resolves the report server address and folder, either from stored settings or from
 * a background site query whose progress and completion events fill them in. PopulateReports waits
 * on the stored license task before rebuilding Categories on the UI dispatcher, so each report
 * receives the final license flag. RunDemo instead sets fixed no-license values without calling
 * any service.
 */
using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Node.RalriLorNode;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.EndpointInsights.ConsoleExtension.Settings;
using Obvilix.Windows.Input;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions;

namespace Obvilix.EndpointInsights.ConsoleExtension.Node.EndpointInsightsRoot
{
    /// <summary>
    /// Properties with backing fields raise PropertyChanged on every assignment, even when the
    /// value is unchanged. Categories, RequestQuote and WelcomeCommand are plain auto-properties
    /// and raise nothing, so bindings are not told when they are reassigned.
    /// </summary>
    public class EndpointInsightsRootViewModel : INotifyPropertyChanged
    {
        // Remote Client & License Status

        #region Remote Client & License Status

        private readonly IAnalyticsClient _analyticsClient;
        /// <summary>
        /// Source of the license status and license details read by GetLicenseStatus. A failure
        /// there is swallowed and leaves the community defaults in place.
        /// </summary>
        private readonly ILicenseService _licenseService;
        /// <summary>
        /// Supplies the remote server URI. An empty result means no server is configured, and
        /// TestRemoteServer then reports the None status without creating a client.
        /// </summary>
        private readonly IObvilixServerUrlProvider _clientSettings;
        /// <summary>
        /// Not called directly here. It is handed to every Report built in PopulateReports,
        /// together with the provider, the site code and the analytics client.
        /// </summary>
        private readonly IPluginExecutor _pluginExecutor;

        /// <summary>
        /// PopulateReports rebuilds this collection in place (it clears it, then adds seven
        /// categories) rather than replacing it, so the view stays bound to the same instance.
        /// </summary>
        public ObservableCollection<ReportCategory> Categories { get; set; } = new ObservableCollection<ReportCategory>();
        /// <summary>
        /// Address opened by the RequestQuote command. Because it is a public field, callers can
        /// change it before the command runs.
        /// </summary>
        public string QuoteUri = "https://www.vendor.example/request-a-quote/?utm_source=eidash&utm_medium=adconsole&utm_campaign=eidash";

        /// <summary>
        /// Persistent store for the report server URI and folder. Values read from here are kept
        /// over anything the site query reports, and the query's results are written back here on
        /// completion.
        /// </summary>
        private readonly IEndpointInsightsSettingProvider _settingProvider;
        /// <summary>
        /// Task of the license check started in Refresh. PopulateReports awaits it so that report
        /// license flags are read only after the check has finished.
        /// </summary>
        private Task LicenseStatus;
        /// <summary>
        /// Creates a new remote client for each use: one per server test and one per report
        /// settings query.
        /// </summary>
        private IObvilixClientFactory _clientFactory;

        /// <summary>
        /// Only stores the dependencies and the site identity. No service is called until Refresh
        /// or RunDemo runs.
        /// </summary>
        public EndpointInsightsRootViewModel(string smsProvider, string siteCode, IObvilixClientFactory clientFactory,
            IAnalyticsClient analyticsClient, IObvilixServerUrlProvider clientSettings, IPluginExecutor pluginExecutor,
            IEndpointInsightsSettingProvider settingProvider, ILicenseService licenseService)
        {
            _clientFactory = clientFactory;
            // These go through the notifying setters, but no handler can be attached yet, so the
            // null-conditional invoke does nothing here.
            SmsProvider = smsProvider;
            SiteCode = siteCode;
            _analyticsClient = analyticsClient;
            _clientSettings = clientSettings;
            _pluginExecutor = pluginExecutor;
            _settingProvider = settingProvider;
            _licenseService = licenseService;

        }

        /// <summary>
        /// Full load path, and the order of its steps matters. The server test runs unawaited.
        /// LicenseStatus must be assigned before GetReportSettings, because that call can reach
        /// PopulateReports at once, and PopulateReports awaits this field; on a first run it would
        /// otherwise await a null task.
        /// </summary>
        public void Refresh()
        {
            // Recreated on every Refresh. As an auto-property, the new command is not announced to
            // bindings.
            RequestQuote = new Command(requestQuote);
            // Started without awaiting, since the method is async void. Refresh continues while
            // the connection test is in flight, and RemoteServer is set later. Failures are caught
            // inside the method.
            TestRemoteServer();
            // The defaults that GetLicenseStatus writes before its first await (Community, no
            // license) are visible as soon as this call returns.
            LicenseStatus = GetLicenseStatus();
            // Sets Executing to true and then either populates at once from stored settings or
            // starts the background query.
            GetReportSettings();
            Customize();

        }

        /// <summary>
        /// Offline variant that contacts no service. It sets fixed no-license text and the None
        /// server status and creates the commands. It leaves Categories, SelectedItem and Executing
        /// untouched.
        /// </summary>
        public void RunDemo()
        {
            EiLicense = false;
            LicenseExpiration = "No License";
            LicenseOrg = "No License";
            RequestQuote = new Command(requestQuote);
            // Shows the enum member's name as text, the same value TestRemoteServer writes when no
            // server URI is configured.
            RemoteServer = ObvilixRootViewModel.RemoteServerStatus.None.ToString();
            Customize();
        }

        private void requestQuote()
        {
            Process.Start(QuoteUri);
        }

        /// <summary>
        /// Reports connectivity through RemoteServer as one of three outcomes. It writes the None
        /// name when no URI is configured and the Connected name when the client test succeeds.
        /// When reading the URI or running the test throws, it writes the Error name followed by
        /// the exception message. For example, a test that throws with the message "timeout" yields
        /// "Error: timeout", because interpolating the enum member prints its name.
        /// </summary>
        private async void TestRemoteServer()
        {
            var serverUri = "";
            try
            {
                // Reading the setting can itself throw. That case is reported as an error, and the
                // method returns before any client is created.
                serverUri = _clientSettings.GetServerUri();
            }
            catch (Exception ex)
            {
                RemoteServer = $"{ObvilixRootViewModel.RemoteServerStatus.Error}: {ex.Message}";
                return;
            }
            // Null and empty are both treated as no server configured.
            if (!string.IsNullOrEmpty(serverUri))
            {
                // A fresh client for each test, created only when a server URI exists.
                var remoteClient = _clientFactory.CreateClient();
                try
                {
                    // If Test completes without throwing, the server is treated as connected; no
                    // result value is inspected.
                    await remoteClient.Test();
                    RemoteServer = ObvilixRootViewModel.RemoteServerStatus.Connected.ToString();
                }
                catch (Exception ex)
                {
                    // The exception message stays in the status text so the view can show why the
                    // connection failed.
                    RemoteServer = $"{ObvilixRootViewModel.RemoteServerStatus.Error}: {ex.Message}";
                }

            }
            else
            {
                RemoteServer = ObvilixRootViewModel.RemoteServerStatus.None.ToString();

            }
        }

        /// <summary>
        /// Bound command that opens QuoteUri. It is null until Refresh or RunDemo creates it.
        /// </summary>
        public Command RequestQuote { get; set; }

        /// <summary>
        /// Resolves the license fields in two steps. It first writes the community defaults, so
        /// that a failure leaves a consistent no-license state. It then asks for the
        /// EndpointInsights status. When licensed, it sets the flag and the expiration, tracks an
        /// analytics event, and takes the organization from the first license whose type includes
        /// the EndpointInsights flag. Exceptions from the license service are swallowed, so a
        /// failing service does not fault the task that PopulateReports awaits.
        /// </summary>
        private async Task GetLicenseStatus()
        {
            LicenseOrg = "Community";
            EiLicense = false;
            LicenseExpiration = "No EI License";

            //Check if EI is currently licensed
            try
            {
                // Only the EndpointInsights license type is queried. Its IsLicensed and
                // ExpirationDate values drive both branches below.
                var statuses = await _licenseService.GetLicenseStatus(LicenseType.EndpointInsights);

                if (statuses.IsLicensed)
                {
                    EiLicense = true;
                    // Stored as the ToString text of the expiration value, because the view
                    // receives a string, not a date.
                    LicenseExpiration = statuses.ExpirationDate.ToString();
                    // Analytics is optional: the null-conditional call skips tracking when no
                    // client was supplied. The property dictionary is empty.
                    _analyticsClient?.TrackEvent("Launch Dashboard - EiLicense", "Endpoint Insights Dashboard",
                        new Dictionary<string, string>()
                        {
                });

                    //Get license details
                    var licenses = await _licenseService.GetLicenses();
                    // The stored type is cast to LicenseType and tested with HasFlag, so a license
                    // whose type combines EndpointInsights with other bits still matches. First
                    // throws when nothing matches, the catch below absorbs it, and LicenseOrg
                    // keeps "Community" while EiLicense stays true.
                    var eiLicense = licenses.Where(l => ((LicenseType)l.Data.LicenseType).HasFlag(LicenseType.EndpointInsights)).First();
                    // Taken from the matched license's data. It replaces the Community default
                    // only on this licensed path.
                    LicenseOrg = eiLicense.Data.Organization;
                }

                else
                {
                    // Not licensed: the flag stays false, but the expiration reported by the
                    // service still replaces the "No EI License" default.
                    EiLicense = false;
                    LicenseExpiration = statuses.ExpirationDate.ToString();
                    // Tracked under a different event name from the licensed branch, with the same
                    // category and an empty property set.
                    _analyticsClient?.TrackEvent("Launch EI Dashboard - No EiLicense", "Endpoint Insights Dashboard",
                        new Dictionary<string, string>()
                        {
                });

                }

            }
            catch (Exception)
            {
            }
        }

        private string _eiAgentVersion;

        /// <summary>
        /// True from the start of GetReportSettings until PopulateReports has finished building the
        /// categories. The view can use it as a busy indicator.
        /// </summary>
        public bool Executing
        {
            get => _executing;
            set
            {
                _executing = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Executing)));
            }
        }

        public string EiAgentVersion
        {
            get => _eiAgentVersion;
            set
            {
                _eiAgentVersion = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(EiAgentVersion)));
            }
        }

        private bool _eiLicense;

        /// <summary>
        /// Read once per report when PopulateReports builds them. Each Report gets a copy of the
        /// value at that moment, so later changes here do not reach reports that already exist. It
        /// also decides which category is selected.
        /// </summary>
        public bool EiLicense
        {
            get => _eiLicense;
            set
            {
                _eiLicense = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(EiLicense)));
            }
        }

        private string _licenseExpiration;

        /// <summary>
        /// Text rather than a date. It holds either a placeholder such as "No License" or the
        /// service value's ToString.
        /// </summary>
        public string LicenseExpiration
        {
            get => _licenseExpiration;
            set
            {
                _licenseExpiration = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LicenseExpiration)));
            }
        }

        private string _licenseOrg;

        /// <summary>
        /// Holds "Community" while no license detail is known, the organization of the matching
        /// license when licensed, or "No License" in demo mode.
        /// </summary>
        public string LicenseOrg
        {
            get => _licenseOrg;
            set
            {
                _licenseOrg = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LicenseOrg)));
            }
        }

        private string _remoteServer;

        /// <summary>
        /// Holds a RemoteServerStatus name or an error text of the form "Error: message". It is
        /// written by TestRemoteServer after its await, and by RunDemo.
        /// </summary>
        public string RemoteServer
        {
            get => _remoteServer;
            set
            {
                _remoteServer = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(RemoteServer)));
            }
        }

        #endregion Remote Client & License Status

        #region ReportSettings

        /// <summary>
        /// Chooses between an immediate populate and a site query. The server URI and folder come
        /// from the settings provider. ReportManagerUri has no stored source and is filled only by
        /// the query's progress events. If any of the three is empty the query runs; otherwise the
        /// categories are built at once.
        /// </summary>
        private void GetReportSettings()
        {
            // Set before either branch so the busy state covers both the immediate path and the
            // background path. PopulateReports clears it.
            Executing = true;
            ReportServerUri = _settingProvider.GetReportServerUri();
            ReportFolder = _settingProvider.GetReportFolder();
            // Example: on the first Refresh, ReportManagerUri is still null, so the query runs.
            // Once the progress handler has set it, a later Refresh on the same instance with a
            // stored URI and folder skips the query and populates directly.
            if (string.IsNullOrEmpty(ReportManagerUri) || string.IsNullOrEmpty(ReportServerUri) || string.IsNullOrEmpty(ReportFolder))
            {
                // The query's progress handler fills the empty values. Values already present from
                // settings are kept, because the handler assigns only empty ones.
                refreshReportSettings();
            }
            else
            {
                PopulateReports();
            }
        }

        /// <summary>
        /// Runs the query on a separate thread so the caller is not blocked while the site is
        /// contacted. IsBackground lets the process exit without waiting for this thread.
        /// </summary>
        private void refreshReportSettings()
        {
            var reportSetting =
                new Thread(async () =>
                {
                    await refreshReportSettingsBackground();
                })
                { IsBackground = true };
            reportSetting.Start();
        }

        /// <summary>
        /// Asks the site, through a new remote client, for the servers that hold the reporting
        /// point role. Both handlers are attached before RunAction is awaited, so results delivered
        /// during the call are not missed. Records arrive through ReportSettings_ActionProgress,
        /// and the end of the action arrives through ReportSettings_ActionComplete, which populates
        /// the categories.
        /// </summary>
        private async Task refreshReportSettingsBackground()
        {
            var client = _clientFactory.CreateClient();
            // A list holding a single parameter set: the provider, the site code, and the role to
            // filter on.
            var parameters = new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    {"SmsProvider", SmsProvider},
                    {"SiteCode", SiteCode },
                    {"SiteSystemRole", SiteSystemRole.SmsSrsReportingPoint },
                }
            };

            client.ActionProgress += ReportSettings_ActionProgress;
            client.ActionComplete += ReportSettings_ActionComplete;

            // The first two arguments name the plugin and its action. The parameter list is passed
            // as built above.
            await client.RunAction("ConfigMgrServer", "GetServersAndSiteSystemRoles", parameters);
        }

        /// <summary>
        /// Runs after the query. It saves the discovered folder and URI first and only then swaps
        /// in placeholder text for the empty ones, so the placeholder is not what gets stored. It
        /// then builds the categories.
        /// </summary>
        private void ReportSettings_ActionComplete(object sender, ObvilixActionCompleteEventArgs e)
        {
            _settingProvider.SetReportFolder(ReportFolder);
            _settingProvider.SetReportServerUri(ReportServerUri);
            // The placeholder is for display only; it replaces an empty value after saving.
            if (string.IsNullOrEmpty(ReportFolder))
            {
                ReportFolder = "Unable to query from CM or Settings";
            }
            if (string.IsNullOrEmpty(ReportServerUri))
            {
                ReportServerUri = "Unable to query from CM or Settings";
            }
            // PopulateReports awaits the license task and marshals to the UI dispatcher itself, so
            // it can be called from this handler whatever thread raises the event.
            PopulateReports();
        }

        /// <summary>
        /// Treats each progress result as a site system resource usage record and scans its
        /// properties. A value is taken only while its target is still empty, so values from
        /// settings and the first reported value win. For example, a second record carrying a
        /// different RootFolder does not overwrite the first.
        /// </summary>
        private void ReportSettings_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            var sysResUse = e.Result as SMS_SCI_SysResUse;
            foreach (var prop in sysResUse.Props)
            {
                if (string.IsNullOrEmpty(ReportFolder) && prop.PropertyName == "RootFolder")
                {
                    ReportFolder = prop.Value2;
                }

                if (string.IsNullOrEmpty(ReportServerUri) && prop.PropertyName == "ReportServerUri")
                {
                    ReportServerUri = prop.Value2;
                }

                if (string.IsNullOrEmpty(ReportManagerUri) && prop.PropertyName == "ReportManagerUri")
                {
                    ReportManagerUri = prop.Value2;
                }
            }
        }

        /// <summary>
        /// Report server address, from settings or the query. It is copied into every Report and
        /// saved back when the query completes.
        /// </summary>
        private string ReportServerUri { get; set; }
        /// <summary>
        /// Assigned only by the progress handler and copied into every category.
        /// </summary>
        private string ReportManagerUri { get; set; }
        /// <summary>
        /// Report folder, from settings or the query. It is copied into every category and every
        /// Report and saved back when the query completes.
        /// </summary>
        private string ReportFolder { get; set; }

        #endregion ReportSettings

        #region Customization

        private bool _executing;

        /// <summary>
        /// Sets the welcome button's label and command. Refresh and RunDemo both call it, so both
        /// modes show the same welcome action.
        /// </summary>
        private void Customize()
        {
            WelcomeButtonContent = "Learn more ...";
            WelcomeCommand = new Command(launchEiWebLink);
        }

        private void launchEiWebLink()
        {
            Process.Start("https://www.vendor.example/endpoint-insights/features/?utm_source=eidash&utm_medium=adconsole&utm_campaign=eidash");
        }

        #endregion Customization

        /// <summary>
        /// Rebuilds the whole category list. It first awaits LicenseStatus so that every Report and
        /// the selection use the final EiLicense value. It then does all collection work inside
        /// Dispatcher.Invoke, because Categories is bound to the view and this method can continue
        /// on a non-UI thread. Executing is cleared only after the synchronous Invoke has returned.
        /// </summary>
        private async void PopulateReports()
        {

            // Awaiting a task that has already completed continues at once, so repeated populates
            // do not repeat the license check.
            await LicenseStatus;
            Application.Current.Dispatcher.Invoke(() =>
            {
                // Cleared first so that a second Refresh replaces the seven categories instead of
                // appending another set.
                Categories.Clear();

                #region ConfigMgr group

                // Each category carries the manager URI, the folder and its own path string. Each
                // Report gets the server URI, the folder and a relative path string, plus the site
                // identity and the services it needs.
                Categories.Add(new ReportCategory
                {
                    DisplayName = "Configuration Manager",
                    Description = "This category of dashboards and reports will provide you with more details about your Configuration Manager environment." +
                    "Many of the dashboards and reports in this category are designed to allow a Configuration Manager Administrator to review the health and status of the Configuration Manager environment without having to access the console." +
                    "These dashboards and reports can be emailed to an Administrator at scheduled times.",
                    CategoryIcon = "ConfigurationBaselineIcon",
                    ReportManagerUri = ReportManagerUri,
                    ReportFolder = ReportFolder,
                    CategoryPath = @"Endpoint Insights/Configuration Manager",

                    Reports = new ObservableCollection<Report>()
                    {
                        new Report(SmsProvider, SiteCode, _pluginExecutor, _analyticsClient)
                        {
                            // The presentation fields (sample image name, tagline, value
                            // statement, learn-more address) are set only on the product reports.
                            // The reports in the last category leave them unset.
                            DisplayName = "Client Health Dashboard",
                            Description = "This dashboard gives you a summary of each client’s health status based on the Client Check information found in Configuration Manager.",
                            ReportIcon = "ComponentsIcon",
                            ReportFolder = ReportFolder,
                            ReportServerUri = ReportServerUri,
                            ReportRelativePath = @"Endpoint Insights/Configuration Manager/SCCM Client Health Dashboard",
                            EiLicense = EiLicense,
                            SampleReport = "SCCM Client Health Dashboard.TIF",
                            Tagline = "Monitor Client Health Status",
                            ValueStatement = "View the devices flagged by ConfigMgr as healthy, inactive, or in error.",
                            LearnMoreUrl = "https://docs.vendor.example/help/endpoint-insights-sccm-client-health-dashboard?utm_source=eisample&utm_medium=product&utm_campaign=eisample"
                        },
                        new Report(SmsProvider, SiteCode, _pluginExecutor, _analyticsClient)
                        {
                            DisplayName = "Software Update Health Dashboard",
                            Description = "Software Update Health Dashboard set will help get you started on the road to a healthier and more secure environment by pointing out existing errors, so you can start resolving them immediately.",
                            ReportIcon = "SoftwareUpdatesIcon",
                            ReportFolder = ReportFolder,
                            ReportServerUri = ReportServerUri,
                            ReportRelativePath = @"Endpoint Insights/Configuration Manager/Software Update Health Dashboard",
                            EiLicense = EiLicense,
                            SampleReport = "Software Update Health Dashboard.TIF",
                            Tagline = "Solve Software Update Issues",
                            ValueStatement = "See new versions that are available and any older software updates still awaiting deployment.",
                            LearnMoreUrl = "https://docs.vendor.example/help/endpoint-insights-software-update-status-dashboard?utm_source=eisample&utm_medium=product&utm_campaign=eisample"
                        },
                    }
                });

                #endregion ConfigMgr group

                #region InsightsLicense group

                // A report's relative path need not sit directly under CategoryPath: the second
                // report here has an extra folder level in its path.
                Categories.Add(new ReportCategory
                {
                    DisplayName = "Device Warranty",
                    Description = "Endpoint Insights – Device Warranty’s powerful engine delivers comprehensive reports to Know the warranty status, service level, and expiry date of each computer (laptop, notebook, desktop, and server) on the network.",
                    CategoryIcon = "GeneralIcon",
                    ReportManagerUri = ReportManagerUri,
                    ReportFolder = ReportFolder,
                    CategoryPath = @"Endpoint Insights/Device Warranty",
                    Reports = new ObservableCollection<Report>()
                    {
                        new Report(SmsProvider, SiteCode, _pluginExecutor, _analyticsClient)
                        {
                            // The same pattern as above: each report repeats ReportFolder,
                            // ReportServerUri and EiLicense, because Report holds its own copies.
                            DisplayName = "Computer Replacement Costs",
                            Description = "Start budget planning computer replacement costs with this handy report. You’ll see projected costs over the current year based on the total number of machines in Configuration Manager’s hardware inventory.",
                            ReportIcon = "Calculator",
                            ReportFolder = ReportFolder,
                            ReportServerUri = ReportServerUri,
                            ReportRelativePath = @"Endpoint Insights/Device Warranty/Computer Replacement Costs",
                            EiLicense = EiLicense,
                            SampleReport = "Computer Replacement Costs.TIF",
                            Tagline = "Plan Ahead for Device Replacement",
                            ValueStatement = "See projected replacement costs for the current year and upcoming years.",
                            LearnMoreUrl = "https://docs.vendor.example/help/endpoint-insights-computer-replacement-costs-report?utm_source=eisample&utm_medium=product&utm_campaign=eisample"
                        },
                        new Report(SmsProvider, SiteCode, _pluginExecutor, _analyticsClient)
                        {
                            DisplayName = "Count of Computers by Warranty Range",
                            Description = "See the devices that are under warranty, nearing warranty expiry, or out of warranty.",
                            ReportIcon = "ComputerIcon",
                            ReportFolder = ReportFolder,
                            ReportServerUri = ReportServerUri,
                            ReportRelativePath = @"Endpoint Insights/Device Warranty/Device Warranty/Count of Computers by Warranty Range",
                            EiLicense = EiLicense,
                            SampleReport = "Count of Computers by Warranty Range.TIF",
                            Tagline = "Know What's Still Under Warranty",
                            ValueStatement = "See the devices that are under warranty, nearing warranty expiry, or out of warranty.",
                            LearnMoreUrl = "https://docs.vendor.example/help/endpoint-insights-reports-count-of-computers-by-warranty-range?utm_source=eisample&utm_medium=product&utm_campaign=eisample"
                        }
                    }
                });

                // END category
                #endregion InsightsLicense group

                #region Endpoint group

                // Endpoint category
                Categories.Add(new ReportCategory
                {
                    DisplayName = "Endpoint",
                    Description = "In this category of reports you will find handy information about your computers. Everything from hardware details to what software updates are missing to what software is installed.",
                    CategoryIcon = "HeirarchyIcon",
                    ReportManagerUri = ReportManagerUri,
                    ReportFolder = ReportFolder,
                    CategoryPath = @"Endpoint Insights/Endpoint",
                    Reports = new ObservableCollection<Report>()
                    {
                        new Report(SmsProvider, SiteCode, _pluginExecutor, _analyticsClient)
                        {
                            // Locate Computers by Username appears here and again in the Users
                            // category, with a different icon key and a different relative path.
                            // The two entries therefore point at different report paths.
                            DisplayName = "All-in-One Computer View",
                            Description = "This report gives a summary of details about an individual computer",
                            ReportIcon = "ComputerIcon",
                            ReportFolder = ReportFolder,
                            ReportServerUri = ReportServerUri,
                            ReportRelativePath = @"Endpoint Insights/Endpoint/All-in-One Computer View",
                            EiLicense = EiLicense,
                            SampleReport = "All-in-One Computer View.TIF",
                            Tagline = "Your Starting Point for Troubleshooting",
                            ValueStatement = "Get a detailed view of a device that covers software updates, installed programs, warranty information, and so much more.",
                            LearnMoreUrl = "https://docs.vendor.example/help/endpoint-insights-all-in-one-computer-view?utm_source=eisample&utm_medium=product&utm_campaign=eisample"
                        },

                        new Report(SmsProvider, SiteCode, _pluginExecutor, _analyticsClient)
                        {
                            DisplayName = "Collection Details",
                            Description = "Shows all of your collections, the number of computers within each collection, and the maintenance windows for each collection.",
                            ReportIcon = "HeirarchyIcon",
                            ReportFolder = ReportFolder,
                            ReportServerUri = ReportServerUri,
                            ReportRelativePath = @"Endpoint Insights/Endpoint/Computer/Collection Details",
                            EiLicense = EiLicense,
                            SampleReport = "Collection Details.TIF",
                            Tagline = "Understand Your Collections",
                            ValueStatement = "View your collections and their maintenance windows then drill down to see the collections in which a device belongs.",
                            LearnMoreUrl = "https://docs.vendor.example/help/endpoint-insights-collection-details?utm_source=eisample&utm_medium=product&utm_campaign=eisample"
                        },
                        new Report(SmsProvider, SiteCode, _pluginExecutor, _analyticsClient)
                        {
                            DisplayName = "Computer Details",
                            Description = "This report lists all available reports (the built-in Configuration Manager reports, and Obvilix reports) by category for a specific computer; this allows for quick access to these reports.",
                            ReportIcon = "ComputerDetails",
                            ReportFolder = ReportFolder,
                            ReportServerUri = ReportServerUri,
                            ReportRelativePath = @"Endpoint Insights/Endpoint/Computer Details",
                            EiLicense = EiLicense,
                            SampleReport = "Computer Details.TIF",
                            Tagline = "Understand Your Computers",
                            ValueStatement = "This report lists all available reports (the built-in Configuration Manager reports and Obvilix reports) by category for a specific computer.",
                            LearnMoreUrl = "https://www.vendor.example/endpoint-insights/features/?utm_source=eidash&utm_medium=adconsole&utm_campaign=eidash"
                        },
                        new Report(SmsProvider, SiteCode, _pluginExecutor, _analyticsClient)
                        {
                            DisplayName = "Locate Computers by Username",
                            Description = "This report helps to improve front line support times by eliminating the long steps needed to figure out a computer name for an End User. Instead, you can now get to the heart of the matter in no time.",
                            ReportIcon = "Locate",
                            ReportFolder = ReportFolder,
                            ReportServerUri = ReportServerUri,
                            ReportRelativePath = @"Endpoint Insights/Endpoint/Locate Computers by Username",
                            EiLicense = EiLicense,
                            SampleReport = "Locate Computers by Username.TIF",
                            Tagline = "Pinpoint a Computer Name Quickly",
                            ValueStatement = "See where an end user is logged in now, and where they've logged in over the past 90 days.",
                            LearnMoreUrl = "https://docs.vendor.example/help/endpoint-insights-locate-computers-by-username-report?utm_source=eisample&utm_medium=product&utm_campaign=eisample"
                        },
                    }
                });

                #endregion Endpoint group

                #region Security group

                // The second report in this category has a Software Updates subfolder in its path
                // below the category path.
                Categories.Add(new ReportCategory
                {
                    DisplayName = "Security",
                    Description = "Security reports provide insight into various security-related aspects of your environment. From security software to update compliance management, you'll find what you need",
                    CategoryIcon = "TPM",
                    ReportManagerUri = ReportManagerUri,
                    ReportFolder = ReportFolder,
                    CategoryPath = @"Endpoint Insights/Security",
                    Reports = new ObservableCollection<Report>()
                    {
                        new Report(SmsProvider, SiteCode, _pluginExecutor, _analyticsClient)
                        {
                            // Its learn-more address is the general product page rather than a
                            // per-report help page; the same is true of Computer Details.
                            DisplayName = "Endpoint Protection (EP) Dashboard",
                            Description = "At a glance, the Endpoint Protection (EP) Dashboard displays the main details about EP that are found in your environment.",
                            ReportIcon = "Antivirus",
                            ReportFolder = ReportFolder,
                            ReportServerUri = ReportServerUri,
                            ReportRelativePath = @"Endpoint Insights/Security/Endpoint Protection (EP) Dashboard",
                            EiLicense = EiLicense,
                            SampleReport = "Endpoint Protection (EP) Dashboard.TIF",
                            Tagline = "Close Security Loopholes",
                            ValueStatement = "At a glance, the Endpoint Protection (EP) Dashboard displays the main details about EP that are found in your environment.",
                            LearnMoreUrl = "https://www.vendor.example/endpoint-insights/features/?utm_source=eidash&utm_medium=adconsole&utm_campaign=eidash"
                        },
                        new Report(SmsProvider, SiteCode, _pluginExecutor, _analyticsClient)
                        {
                            DisplayName = "Most Vulnerable Computers Online",
                            Description = "Identify devices that are online and missing patches — then take action with Right Click Tools.",
                            ReportIcon = "Rules",
                            ReportFolder = ReportFolder,
                            ReportServerUri = ReportServerUri,
                            ReportRelativePath = @"Endpoint Insights/Security/Software Updates/Most Vulnerable Computers Online",
                            EiLicense = EiLicense,
                            SampleReport = "Most Vulnerable Computers Online.TIF",
                            Tagline = "Prioritize Your Remediation Efforts",
                            ValueStatement = "Identify devices that are online and missing patches — then take action with Right Click Tools.",
                            LearnMoreUrl = "https://docs.vendor.example/help/endpoint-insights-most-vulnerable-computers-online?utm_source=eisample&utm_medium=product&utm_campaign=eisample"
                        },
                    }
                });

                #endregion Security group

                #region Software group

                // The second report's path adds a Software Inventory subfolder under the category
                // path.
                Categories.Add(new ReportCategory
                {
                    DisplayName = "Software",
                    Description = "This category of dashboards and reports will provide you with details about your software inventory in order for you to understand it better.",
                    CategoryIcon = "ApplicationsIcon",
                    ReportManagerUri = ReportManagerUri,
                    ReportFolder = ReportFolder,
                    CategoryPath = @"Endpoint Insights/Software",
                    Reports = new ObservableCollection<Report>()
                    {
                        new Report(SmsProvider, SiteCode, _pluginExecutor, _analyticsClient)
                        {
                            DisplayName = "Software Dashboard",
                            Description = "This dashboard combines both computer and user installed software titles in one place, allow you to see the result for your environment.",
                            ReportIcon = "TaskSequenceIcon",
                            ReportFolder = ReportFolder,
                            ReportServerUri = ReportServerUri,
                            ReportRelativePath = @"Endpoint Insights/Software/Software Dashboard",
                            EiLicense = EiLicense,
                            SampleReport = "Software Dashboard.TIF",
                            Tagline = "Software Inventory Made Easier",
                            ValueStatement = "Sort installed applications — by publisher, application name, and version - right inside ConfigMgr.",
                            LearnMoreUrl = "https://docs.vendor.example/help/endpoint-insights-software-dashboard?utm_source=eisample&utm_medium=product&utm_campaign=eisample"
                        },
                        new Report(SmsProvider, SiteCode, _pluginExecutor, _analyticsClient)
                        {
                            DisplayName = "Computers Without an Application",
                            Description = "Figure out which computers need software updates, or are missing an application —  then take action with Right Click Tools or Application Manager.",
                            ReportIcon = "ApplicationsIcon",
                            ReportFolder = ReportFolder,
                            ReportServerUri = ReportServerUri,
                            ReportRelativePath = @"Endpoint Insights/Software/Software Inventory/Computers Without an Application",
                            EiLicense = EiLicense,
                            SampleReport = "Computers Without an Application.TIF",
                            Tagline = "Identify Missing Applications & Updates",
                            ValueStatement = "Figure out which computers need software updates, or are missing an application —  then take action with Right Click Tools or Application Manager.",
                            LearnMoreUrl = "https://docs.vendor.example/help/endpoint-insights-computers-without-an-application?utm_source=eisample&utm_medium=product&utm_campaign=eisample"
                        },
                    }
                });

                #endregion Software group

                #region Users group

                // A single-report category that reuses the username report under the Users path.
                Categories.Add(new ReportCategory
                {
                    DisplayName = "Users",
                    Description = "This category of reports provides details user inventory items, such as network printers and drives.",
                    CategoryIcon = "GroupIcon",
                    ReportManagerUri = ReportManagerUri,
                    ReportFolder = ReportFolder,
                    CategoryPath = @"Endpoint Insights/Users",
                    Reports = new ObservableCollection<Report>()
                    {
                        new Report(SmsProvider, SiteCode, _pluginExecutor, _analyticsClient)
                        {
                            DisplayName = "Locate Computers by Username",
                            Description = "This report helps to improve front line support times by eliminating the long steps needed to figure out a computer name for an End User. Instead, you can now get to the heart of the matter in no time.",
                            ReportIcon = "Locate0",
                            ReportFolder = ReportFolder,
                            ReportServerUri = ReportServerUri,
                            ReportRelativePath = @"Endpoint Insights/Users/Locate Computers by Username",
                            EiLicense = EiLicense,
                            SampleReport = "Locate Computers by Username.TIF",
                            Tagline = "Pinpoint a Computer Name Quickly",
                            ValueStatement = "See where an end user is logged in now, and where they've logged in over the past 90 days.",
                            LearnMoreUrl = "https://docs.vendor.example/help/endpoint-insights-locate-computers-by-username-report?utm_source=eisample&utm_medium=product&utm_campaign=eisample"
                        }
                    }
                });

                #endregion Users group

                #region Native ConfigMgr group

                // Built-in site reports. CategoryPath is empty, and each relative path starts at
                // the top level of the report folder rather than under an Endpoint Insights
                // subtree. They set only the fields needed to open the report. Because it is added
                // last, this category is the one selected when unlicensed.
                Categories.Add(new ReportCategory
                {
                    DisplayName = "ConfigMgr Native",
                    Description = "Configuration Manager already contains a number of powerful reports built-in to its reporting services role. Here we have curated a selection of some powerful favorites.",
                    CategoryIcon = "Report",
                    ReportManagerUri = ReportManagerUri,
                    ReportFolder = ReportFolder,
                    CategoryPath = @"",
                    Reports = new ObservableCollection<Report>()
                    {
                        new Report(SmsProvider, SiteCode, _pluginExecutor, _analyticsClient)
                        {
                            // Display names use an en dash while the relative paths use a plain
                            // hyphen. The two are separate strings and are not derived from each
                            // other.
                            DisplayName = "Compliance 5 – Specific computer",
                            Description = "This report returns the software update compliance data for a specified computer.",
                            ReportIcon = "Report0",
                            ReportFolder = ReportFolder,
                            ReportServerUri = ReportServerUri,
                            ReportRelativePath = @"Software Updates - A Compliance/Compliance 5 - Specific computer",
                            EiLicense = EiLicense,
                        },

                        new Report(SmsProvider, SiteCode, _pluginExecutor, _analyticsClient)
                        {
                            DisplayName = "Lifecycle 05A – Product lifecycle dashboard",
                            Description = "This report provides an overview of product lifecycle data in the hierarchy. The data is the same as what is displayed in the Product Lifecycle dashboard in the console.",
                            ReportIcon = "Report1",
                            ReportFolder = ReportFolder,
                            ReportServerUri = ReportServerUri,
                            ReportRelativePath = @"Asset Intelligence/Lifecycle 05A - Product lifecycle dashboard",
                            EiLicense = EiLicense,
                        },
                        new Report(SmsProvider, SiteCode, _pluginExecutor, _analyticsClient)
                        {
                            DisplayName = "Count of all instances of software registered with Add or Remove Programs",
                            Description = "Displays a summary of all instances of software installed and registered with Add or Remove Programs or Programs and Features on computers within the specified collection.",
                            ReportIcon = "Report2",
                            ReportFolder = ReportFolder,
                            ReportServerUri = ReportServerUri,
                            ReportRelativePath = @"Software - Companies and Products/Count of all instances of software registered with Add or Remove Programs",
                            EiLicense = EiLicense,
                        },
                        new Report(SmsProvider, SiteCode, _pluginExecutor, _analyticsClient)
                        {
                            DisplayName = "Compliance 2 – Specific software update",
                            Description = "Displays the compliance data for a specified software update.",
                            ReportIcon = "Report3",
                            ReportFolder = ReportFolder,
                            ReportServerUri = ReportServerUri,
                            ReportRelativePath = @"Software Updates - A Compliance/Compliance 2 - Specific software update",
                            EiLicense = EiLicense,
                        },
                        new Report(SmsProvider, SiteCode, _pluginExecutor, _analyticsClient)
                        {
                            DisplayName = "Hardware 01A – Summary of computers in a specific collection",
                            Description = "Displays an Asset Intelligence summary view of computers in a collection you specify.",
                            ReportIcon = "Report4",
                            ReportFolder = ReportFolder,
                            ReportServerUri = ReportServerUri,
                            ReportRelativePath = @"Asset Intelligence/Hardware 01A - Summary of computers in a specific collection",
                            EiLicense = EiLicense,
                        }
                    }
                });

                #endregion Native ConfigMgr group

                // Selection depends on the license: licensed users land on the first category and
                // others on the last. With the seven categories added above, the unlicensed case
                // picks index 6, the native category.
                if (EiLicense)
                {
                    SelectedItem = Categories[0];
                }
                else
                {
                    SelectedItem = Categories[Categories.Count - 1];
                }
            });
            // Runs after Invoke returns. The setter raises PropertyChanged on this method's
            // current thread, which may not be the UI thread.
            Executing = false;
        }

        #region UIBindings

        /// <summary>
        /// Each backing-field setter raises this with the property name taken from nameof, so
        /// renaming a property keeps its notification in step.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private ReportCategory _selectedItem;

        /// <summary>
        /// Set by PopulateReports on the dispatcher. It stays null until the first populate, and
        /// RunDemo does not set it.
        /// </summary>
        public ReportCategory SelectedItem
        {
            get => _selectedItem;
            set
            {
                _selectedItem = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedItem)));
            }
        }

        private string _smsProvider;

        /// <summary>
        /// Identifies the site's provider. It is sent as a query parameter and passed into each
        /// Report.
        /// </summary>
        public string SmsProvider
        {
            get => _smsProvider;
            set
            {
                _smsProvider = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SmsProvider)));
            }
        }

        private string _siteCode;

        /// <summary>
        /// Sent alongside SmsProvider in the query parameters and passed into each Report.
        /// </summary>
        public string SiteCode
        {
            get => _siteCode;
            set
            {
                _siteCode = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SiteCode)));
            }
        }

        private string _welcomeText;

        public string WelcomeText
        {
            get => _welcomeText;
            set
            {
                _welcomeText = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WelcomeText)));
            }
        }

        private string _welcomeButtonContent;

        /// <summary>
        /// Label of the welcome button, set by Customize in both modes.
        /// </summary>
        public string WelcomeButtonContent
        {
            get => _welcomeButtonContent;
            set
            {
                _welcomeButtonContent = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WelcomeButtonContent)));
            }
        }
        /// <summary>
        /// Plain auto-property, assigned in Customize without a change notification.
        /// </summary>
        public Command WelcomeCommand { get; set; }

        #endregion UIBindings


    }
}

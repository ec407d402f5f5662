/*
 * Drives a report viewer window: it points a Reporting Services ReportViewer at a server report
 * whose path comes from a server URI, folder and relative path, sends caller-supplied parameters,
 * and on drillthrough moves the viewer to the target report. The constructor stores its inputs,
 * wires the commands and runs CheckReportingPointSettings. That method fills missing server
 * settings from the setting provider, or opens the settings dialog, before InitReport loads the
 * report. Setting ComputerName resets ConfigMgrObjects to one entry and starts a worker thread.
 * The thread queries the SMS provider's WMI namespace for that computer's resource ID, IP address
 * and domain and copies them into the entry, with _lookupLock shared between the setters and the
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Management;
using System.Threading;
using System.Windows;
using Microsoft.Extensions.Logging;
using Microsoft.Reporting.WinForms;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.EndpointInsights.ConsoleExtension.Settings;
using Obvilix.Windows.Input;
using ReportParameter = Microsoft.Reporting.WinForms.ReportParameter;

namespace Obvilix.EndpointInsights.Plugin.Query.Reports
{
    public class ReportViewerViewModel : INotifyPropertyChanged
    {
        private readonly IPluginServiceProvider _serviceProvider;
        private readonly IEndpointInsightsSettingProvider _settingProvider;
        private readonly ILogger<ReportViewerPlugin> _logger;
        /// <summary>
        /// Guards ConfigMgrObjects and the check on whether a lookup is still current. Monitor
        /// locks are reentrant, so GetAdditionalParameters can call the locking setters while it
        /// already holds this lock without deadlocking.
        /// </summary>
        private readonly object _lookupLock = new object();

        /// <summary>
        /// Being private, this leaves the public constructor below as the only way for outside code
        /// to create an instance.
        /// </summary>
        private ReportViewerViewModel()
        {
        }

        /// <summary>
        /// After ComputerName or UserName is set, this holds at most one entry. The ResourceId,
        /// IpAddress and Domain setters write into its first entry.
        /// </summary>
        public ObservableCollection<ReportConfigMgrObject> ConfigMgrObjects { get; } =
            new ObservableCollection<ReportConfigMgrObject>();


        /// <summary>
        /// Every property is assigned before CheckReportingPointSettings runs, because that call
        /// reads ReportServerUri, ReportFolder, RelativePath and ReportParameters and may load the
        /// report. The call can also open a modal settings dialog, so construction may block until
        /// the user closes it.
        /// </summary>
        public ReportViewerViewModel(
            IPluginServiceProvider serviceProvider,
            IEndpointInsightsSettingProvider settingProvider,
            ILogger<ReportViewerPlugin> logger,
            ReportViewer reportViewer,
            string smsProvider,
            string siteCode,
            string reportServerUri,
            string reportFolder,
            string relativePath,
            Dictionary<string, string> reportParameters = null
        )
        {
            _logger = logger;
            _serviceProvider = serviceProvider;
            _settingProvider = settingProvider;
            ReportViewer = reportViewer;
            SmsProvider = smsProvider;
            SiteCode = siteCode;
            ReportServerUri = reportServerUri;
            ReportFolder = reportFolder;
            RelativePath = relativePath;
            ReportParameters = reportParameters;
            ChangeReport = new Command(changeReport, true);
            ChangeSettings = new Command(changeSettings, true);
            // Refresh reloads the current report path with the stored parameters rather than the
            // last drillthrough target.
            Refresh = new Command(InitReport, true);
            NavigateToReport = new Command(navigateToReport, true);

            CheckReportingPointSettings();
        }

        private IContextMenuViewModel _contextMenuViewModel;

        public IContextMenuViewModel ContextMenuViewModel
        {
            get => _contextMenuViewModel;
            set
            {
                _contextMenuViewModel = value;
                OnPropertyChanged(this, new PropertyChangedEventArgs("ContextMenuViewModel"));
            }
        }

        /// <summary>
        /// Opens the settings dialog modally. After it closes, this rereads the URI and folder from
        /// the setting provider and reloads the report. It does so however the dialog was closed,
        /// so a cancelled dialog still triggers a reload with whatever the provider now holds.
        /// </summary>
        private void changeSettings()
        {
            ReportingPointSettingsWindow window = new ReportingPointSettingsWindow();
            var viewModel = new ReportingPointSettingsViewModel(SmsProvider, SiteCode, _serviceProvider,
                _settingProvider);
            // Keeps a CloseAction the settings view model may already supply; otherwise the view
            // model's close request closes this window.
            viewModel.CloseAction = viewModel.CloseAction ?? new Action(() => window.Close());
            window.DataContext = viewModel;
            window.ShowDialog();
            ReportServerUri = _settingProvider.GetReportServerUri();
            ReportFolder = _settingProvider.GetReportFolder();
            InitReport();
        }

        private void changeReport()
        {
        }

        public Command ChangeReport { get; set; }
        public Command ChangeSettings { get; set; }
        public Command Refresh { get; set; }
        private string SmsProvider { get; set; }
        private string SiteCode { get; set; }

        private ReportViewer _reportViewer;

        public ReportViewer ReportViewer
        {
            get => _reportViewer;
            set
            {
                _reportViewer = value;
                OnPropertyChanged(this, new PropertyChangedEventArgs("ReportViewer"));
            }
        }

        private string _reportServerUri;

        public string ReportServerUri
        {
            get => _reportServerUri;
            set
            {
                _reportServerUri = value;
                OnPropertyChanged(this, new PropertyChangedEventArgs("ReportServerUri"));
            }
        }

        private string _reportFolder;

        public string ReportFolder
        {
            get => _reportFolder;
            set
            {
                _reportFolder = value;
                OnPropertyChanged(this, new PropertyChangedEventArgs("ReportFolder"));
            }
        }

        private string _relativePath;

        public string RelativePath
        {
            get => _relativePath;
            set
            {
                _relativePath = value;
                OnPropertyChanged(this, new PropertyChangedEventArgs("RelativePath"));
            }
        }

        public Dictionary<string, string> ReportParameters { get; set; }

        private DrillthroughEventArgs _drillthrough;

        public DrillthroughEventArgs Drillthrough
        {
            get => _drillthrough;
            set
            {
                _drillthrough = value;
                OnPropertyChanged(this, new PropertyChangedEventArgs("Drillthrough"));
            }
        }


        private object _sender;

        public object Sender
        {
            get => _sender;
            set
            {
                _sender = value;
                OnPropertyChanged(this, new PropertyChangedEventArgs("Sender"));
            }
        }

        private uint? _resourceId;

        /// <summary>
        /// Stores the value and, under the lock, copies it into the first ConfigMgrObjects entry if
        /// one exists; with an empty collection only the field changes. IpAddress and Domain below
        /// follow the same pattern. Change notification is raised on whichever thread calls the
        /// setter, which for lookups is the worker thread.
        /// </summary>
        public uint? ResourceId
        {
            get => _resourceId;
            set
            {
                _resourceId = value;
                lock (_lookupLock)
                {
                    var cmo = ConfigMgrObjects.FirstOrDefault();
                    if (cmo != null)
                    {
                        cmo.ResourceID = _resourceId;
                    }
                }

                OnPropertyChanged(this, new PropertyChangedEventArgs("ResourceId"));
            }
        }

        private string _ipAddress;

        public string IpAddress
        {
            get => _ipAddress;
            set
            {
                _ipAddress = value;
                lock (_lookupLock)
                {
                    var cmo = ConfigMgrObjects.FirstOrDefault();
                    if (cmo != null)
                    {
                        cmo.IpAddress = _ipAddress;
                    }
                }

                OnPropertyChanged(this, new PropertyChangedEventArgs("IpAddress"));
            }
        }

        private string _domain;

        public string Domain
        {
            get => _domain;
            set
            {
                _domain = value;
                lock (_lookupLock)
                {
                    var cmo = ConfigMgrObjects.FirstOrDefault();
                    if (cmo != null)
                    {
                        cmo.Domain = _domain;
                    }
                }

                OnPropertyChanged(this, new PropertyChangedEventArgs("Domain"));
            }
        }

        private string _computerName = string.Empty;

        /// <summary>
        /// Names that differ only in case count as equal, so changing "PC01" to "pc01" returns
        /// early without clearing the collection or starting a new lookup.
        /// </summary>
        public string ComputerName
        {
            get => _computerName;
            set
            {
                _logger.LogDebug("ComputerName Set -- Initial _computerName " + _computerName);
                if (string.Equals(_computerName, value, StringComparison.OrdinalIgnoreCase))
                {
                    _logger.LogDebug("ComputerName Set -- _computerName " + _computerName + " equals value");
                    return;
                }

                _computerName = value;
                _logger.LogDebug("ComputerName Set -- After set _computerName " + _computerName);

                lock (_lookupLock)
                {
                    // The collection is replaced inside the lock, so a running lookup sees the new
                    // name, or an empty collection, before it writes anything further. A blank
                    // name leaves the collection empty and starts no lookup.
                    ConfigMgrObjects.Clear();
                    if (!string.IsNullOrWhiteSpace(_computerName))
                    {
                        ConfigMgrObjects.Add(new ReportConfigMgrObject(true) {Name = _computerName});
                        // The WMI query runs on a background thread so a slow provider does not
                        // block the caller. IsBackground lets the process exit without waiting for
                        // it.
                        var t = new Thread(GetAdditionalParameters) {IsBackground = true};
                        t.Start();
                    }
                }

                OnPropertyChanged(this, new PropertyChangedEventArgs("ComputerName"));
            }
        }

        private string _userName;

        /// <summary>
        /// Unlike ComputerName, this replaces the collection without taking the lock and without
        /// checking for an unchanged value. It adds an entry even when the value is null or empty
        /// and starts no lookup.
        /// </summary>
        public string UserName
        {
            get => _userName;
            set
            {
                _userName = value;
                ConfigMgrObjects.Clear();

                ConfigMgrObjects.Add(new ReportConfigMgrObject(true) {Name = _userName});
                OnPropertyChanged(this, new PropertyChangedEventArgs("UserName"));
            }
        }

        private bool _isReport = true;

        public bool IsReport
        {
            get => _isReport;
            set
            {
                _isReport = value;
                OnPropertyChanged(this, new PropertyChangedEventArgs("IsReport"));
            }
        }

        public Command NavigateToReport { get; set; }

        /// <summary>
        /// Runs on a worker thread started by the ComputerName setter. It captures the name, then
        /// under the lock confirms that name is still current and clears the previous computer's
        /// IP, resource ID and domain. A thread overtaken by a newer name returns at this point or
        /// at the per-row check below.
        /// </summary>
        private void GetAdditionalParameters()
        {
            var computerName = ComputerName;
            lock (_lookupLock)
            {
                if (!string.Equals(computerName, ComputerName, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }

                IpAddress = "";
                ResourceId = null;
                Domain = "";
            }
            if (string.IsNullOrWhiteSpace(ComputerName))
            {
                _logger.LogError("GetAdditionalParameters -- Report Viewer ComputerName is empty.");
                return;
            }

            if (string.IsNullOrWhiteSpace(SmsProvider) || string.IsNullOrWhiteSpace(SiteCode))
            {
                _logger.LogError("GetAdditionalParameters -- Report Viewer SmsProvider or SiteCode are empty.");
                return;
            }

            ManagementObjectSearcher searcher = null;
            ManagementObjectCollection results = null;
            try
            {
                _logger.LogDebug("GetAdditionalParameters -- ComputerName " + ComputerName);
                _logger.LogDebug("GetAdditionalParameters -- SmsProvider " + SmsProvider);
                _logger.LogDebug("GetAdditionalParameters -- SiteCode " + SiteCode);
                // Builds the provider's site namespace path; for example, SmsProvider "srv01" and
                // SiteCode "ABC" give \\srv01\root\sms\site_ABC.
                var scope = new ManagementScope(@"\\" + SmsProvider + @"\root\sms\site_" + SiteCode);
                // Escapes the name for a single-quoted WQL string. Backslashes are doubled first
                // and quotes escaped second, so O'Neil becomes O\'Neil; in the other order, the
                // backslash added before the quote would itself be doubled.
                var escapedName = computerName.Replace("\\", "\\\\").Replace("'", "\\'");
                WqlObjectQuery query = new WqlObjectQuery(
                    "select Name,ResourceId,FullDomainName,IPAddresses from sms_r_system where name = '" +
                    escapedName + "'");
                _logger.LogDebug(
                    "GetAdditionalParameters -- query - select Name,ResourceId,FullDomainName,IPAddresses from sms_r_system where name = '" +
                    escapedName + "'");
                if (scope == null)
                {
                    _logger.LogDebug("GetAdditionalParameters -- scope is null");
                }

                _logger.LogDebug($"GetAdditionalParameters scope {scope}");
                searcher = new ManagementObjectSearcher(scope, query);
                if (searcher == null)
                {
                    _logger.LogDebug("GetAdditionalParameters -- searcher is null");
                }

                _logger.LogDebug($"GetAdditionalParameters searcher {searcher}");
                results = searcher.Get();
                _logger.LogDebug($"GetAdditionalParameters results {results}");
                if (results == null)
                {
                    _logger.LogDebug("GetAdditionalParameters -- results is null");
                }

                _logger.LogDebug($"GetAdditionalParameters results {results}");
                // Each returned row overwrites the previous values, so when several systems share
                // the name, the last row's values remain.
                foreach (var result in results)
                {
                    lock (_lookupLock)
                    {
                        // If ComputerName changed while the query ran, this returns without
                        // writing, so a slow lookup cannot overwrite the newer computer's entry.
                        // The finally block still disposes the searcher and results.
                        if (!string.Equals(computerName, ComputerName, StringComparison.OrdinalIgnoreCase))
                        {
                            return;
                        }

                        if (result == null)
                        {
                            _logger.LogDebug("GetAdditionalParameters -- result is null");
                        }

                        if (result["IPAddresses"] != null)
                        {
                            // Only the first address in the IPAddresses array is kept.
                            IpAddress = (result["IPAddresses"] as string[])[0];
                            _logger.LogDebug("GetAdditionalParameters -- IpAddress " + IpAddress);
                        }

                        // The as-cast yields null when the property is absent or not a uint,
                        // leaving ResourceId empty.
                        ResourceId = result["ResourceID"] as uint?;
                        _logger.LogDebug($"GetAdditionalParameters -- ResourceId {ResourceId}");
                        if (result["FullDomainName"] != null)
                        {
                            Domain = result["FullDomainName"].ToString();
                        }

                        _logger.LogDebug("GetAdditionalParameters -- Domain " + Domain);
                    }
                }

                // Reached with no IP or no resource ID when no row matched or the rows lacked
                // those values. The entry then keeps just its name and a warning is logged.
                if (string.IsNullOrWhiteSpace(IpAddress) || !ResourceId.HasValue)
                {
                    _logger.LogWarning("GetAdditionalParameters -- Unable to query required additional parameters for " +
                                       ComputerName +
                                       ". IpAddress: " + IpAddress +
                                       ", ResourceId: " + (ResourceId.HasValue ? ResourceId.Value.ToString() : null) +
                                       ", Domain: " + Domain);
                }
            }
            catch (Exception ex)
            {
                // Connection, access and query failures surface here. They are logged, then shown
                // in a message box raised from this worker thread.
                _logger.LogError("GetAdditionalParameters -- Unable to find additional parameters for " + ComputerName +
                                 ": " + ex.Message);
                MessageBox.Show("Unable to find additional parameters for " + ComputerName + ": " + ex.Message, "Error",
                    MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            finally
            {
                results?.Dispose();
                searcher?.Dispose();
            }
        }

        private bool _navigateClicked;

        public bool NavigateClicked
        {
            get => _navigateClicked;
            set
            {
                _navigateClicked = value;
                OnPropertyChanged(this, new PropertyChangedEventArgs("NavigateClicked"));
            }
        }

        /// <summary>
        /// Moves the viewer to the drillthrough target. It first reads that report's current
        /// parameter values, then resets the viewer and applies the server URL, target path and
        /// parameters in that order. Drillthrough must be set before this command runs.
        /// </summary>
        private void navigateToReport()
        {
            var serverReport = ReportViewer.ServerReport;

            var reportParameters = new List<ReportParameter>();

            foreach (ReportParameterInfo pInfo in Drillthrough.Report.GetParameters())
            {
                // Only the first value of each parameter is forwarded, so a multi-value parameter
                // arrives with one value. A parameter with no values passes null.
                string value = pInfo.Values.FirstOrDefault();

                if (pInfo.ValidValues != null && pInfo.ValidValues.Any())
                {
                    foreach (ValidValue validValue in pInfo.ValidValues)
                    {
                        // A case-insensitive match takes the valid value's exact spelling, so a
                        // value "yes" against a valid value "Yes" is sent as "Yes". A value with
                        // no match is sent unchanged.
                        if (validValue.Value.Equals(value, StringComparison.OrdinalIgnoreCase))
                        {
                            value = validValue.Value;
                        }
                    }
                }

                reportParameters.Add(new ReportParameter(pInfo.Name, value, pInfo.Visible));
            }

            // Clears the viewer's current report state before it is pointed at the new path.
            ReportViewer.Reset();

            ReportViewer.ServerReport.ReportServerUrl = new Uri(ReportServerUri);
            ReportViewer.ServerReport.ReportPath = Drillthrough.ReportPath;
            ReportViewer.ServerReport.SetParameters(reportParameters);

            ReportViewer.ServerReport.GetParameters();

            ReportViewer.RefreshReport();
        }

        /// <summary>
        /// A URI and folder passed by the caller take priority and load the report at once.
        /// Otherwise both are read from the setting provider. If either is still empty, the
        /// settings dialog opens, and changeSettings performs the load itself. On each path,
        /// InitReport therefore runs once.
        /// </summary>
        private void CheckReportingPointSettings()
        {
            if (string.IsNullOrEmpty(ReportServerUri) || string.IsNullOrEmpty(ReportFolder))
            {
                ReportServerUri = _settingProvider.GetReportServerUri();
                ReportFolder = _settingProvider.GetReportFolder();
            }
            else
            {
                InitReport();
                return;
            }

            if (string.IsNullOrEmpty(ReportServerUri) || string.IsNullOrEmpty(ReportFolder))
            {
                changeSettings();
                return;
            }
            else
            {
                InitReport();
            }
        }

        /// <summary>
        /// Builds the report path as "/" + folder + "/" + relative path; for example, folder
        /// "ConfigMgr_ABC" and RelativePath "Hardware/Inventory" give
        /// "/ConfigMgr_ABC/Hardware/Inventory". A null or malformed ReportServerUri makes the Uri
        /// constructor throw, and the catch below reports it.
        /// </summary>
        private void InitReport()
        {
            try
            {
                ReportViewer.ServerReport.ReportServerUrl = new Uri(ReportServerUri);
                ReportViewer.ServerReport.ReportPath = "/" + ReportFolder + "/" + RelativePath;

                // With no parameter dictionary, the report runs with its server-side defaults.
                if (ReportParameters != null)
                {
                    List<ReportParameter> reportParameters = new List<ReportParameter>();

                    foreach (ReportParameterInfo pInfo in ReportViewer.ServerReport.GetParameters())
                    {
                        // Only parameters the report defines and the dictionary contains are sent.
                        // Extra dictionary keys are ignored, and key matching uses the
                        // dictionary's own comparer.
                        if (ReportParameters.ContainsKey(pInfo.Name))
                        {
                            var value = ReportParameters[pInfo.Name];
                            if (pInfo.ValidValues != null && pInfo.ValidValues.Any())
                            {
                                foreach (ValidValue validValue in pInfo.ValidValues)
                                {
                                    // Same canonicalisation as in navigateToReport: a
                                    // case-insensitive match is replaced by the valid value's
                                    // exact spelling before it is sent.
                                    if (validValue.Value.Equals(value, StringComparison.OrdinalIgnoreCase))
                                    {
                                        value = validValue.Value;
                                    }
                                }
                            }

                            reportParameters.Add(new ReportParameter(pInfo.Name, value, pInfo.Visible));
                        }
                    }

                    ReportViewer.ServerReport.SetParameters(reportParameters);
                }

                ReportViewer.RefreshReport();
            }
            catch (Exception ex)
            {
                // Any failure while setting the URL, path or parameters, or while refreshing, ends
                // here as a message box, with the exception message appended.
                MessageBox.Show(
                    "Failed to load report. Please ensure Endpoint Insights is installed. " + ex.Message,
                    "Obvilix Endpoint Insights Report Viewer");
            }
        }

        /// <summary>
        /// Every setter passes this as the sender. Handlers run synchronously on the thread that
        /// changed the property.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(sender, e);
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}

/*
 * Plugin entry point that opens either a sample-report window or a server report viewer for each
 * parameter set it receives. Execute walks parameters.Parameters. A set with SampleImage shows the
 * sample window and stops, and a set without RelativePath shows an error and stops. Otherwise it
 * resolves the server URI and folder, falling back to stored settings, and probes the server
 * through EIInstalled. A successful probe builds a ReportViewerViewModel and shows the viewer
 * window; a failed one shows a modal error dialog from which the reporting point settings can be
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Reporting.WinForms;
using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.ObvilixMessageBox;
using Obvilix.EndpointInsights.ConsoleExtension.Settings;
using Obvilix.EndpointInsights.Plugin.Query.Reports;
using Serilog;

namespace Obvilix.EndpointInsights.Plugin.Query.Reports
{
    public class ReportViewerPlugin : IPlugin
    {
        private readonly IPluginServiceProvider<ReportViewerPlugin> _serviceProvider;
        private readonly IMessageBoxService _messageBoxService;
        private readonly IAnalyticsClient _analyticsClient;
        private readonly IDeviceContextMenuViewModel _deviceContextMenuViewModel;
        private readonly IUserContextMenuViewModel _userContextMenuViewModel;
        private readonly IEndpointInsightsSettingProvider _settingProvider;
        private readonly ILogger<ReportViewerPlugin> _logger;

        public ReportViewerPlugin(IPluginServiceProvider<ReportViewerPlugin> serviceProvider, IMessageBoxService messageBoxService, IAnalyticsClient analyticsClient, IDeviceContextMenuViewModel deviceContextMenuViewModel, IUserContextMenuViewModel userContextMenuViewModel, IEndpointInsightsSettingProvider settingProvider, ILogger<ReportViewerPlugin> logger)
        {
            _serviceProvider = serviceProvider;
            _messageBoxService = messageBoxService;
            _analyticsClient = analyticsClient;
            _deviceContextMenuViewModel = deviceContextMenuViewModel;
            _userContextMenuViewModel = userContextMenuViewModel;
            _settingProvider = settingProvider;
            _logger = logger;
            
        }

        public string DisplayName => "Report Viewer";

        public string Id => "f94a8ec9-6f7d-4b1f-ad83-feaa6eb35052";

        public Task<bool> UserHasPermission()
        {
            // The check is handed to the service provider's permission service with a fixed
            // category and permission name.
            return _serviceProvider.PermissionService.UserHasPermission("EndpointInsights", "OpenObvilixEiReportViewer");
        }

        public Task Execute(InputParameters parameters)
        {
            // Sets are handled in turn, but a sample image or a missing path returns from the
            // whole method, so no later set is processed.
            foreach (var param in parameters.Parameters)
            {
                if (param.TryGetValue("SampleImage", out var sampleImageValue))
                {
                    // Once SampleImage is present, the other four keys must also exist because
                    // they are read by indexer; a non-string value reaches the window as null.
                    var sampleReportWindow = new SampleReport(sampleImageValue as string, param["Tagline"] as string, param["ValueStatement"] as string, param["LearnMoreUrl"] as string, param["RequestQuoteUrl"] as string);
                    sampleReportWindow.Show();

                    _analyticsClient?.TrackEvent("Sample Report", "Obvilix EI Report Viewer", new Dictionary<string, string>());

                    return Task.CompletedTask;
                }

                if (!param.ContainsKey("RelativePath"))
                {
                    _messageBoxService.ShowDialog("No report path was given.", "Obvilix Report Viewer");
                    return Task.CompletedTask;
                }

                string reportRelativePath = param["RelativePath"] as string;

                string reportServerUri = "";
                if (param.ContainsKey("ReportServerUri"))
                {
                    reportServerUri = param["ReportServerUri"] as string;
                }

                string reportFolder = "";
                if (param.ContainsKey("ReportFolder"))
                {
                    reportFolder = param["ReportFolder"] as string;
                }

                // Collect the parameters to pass to the report
                var reportParameters = new Dictionary<string, string>();

                if (param.TryGetValue("ReportParameters", out var paramValue))
                {
                    // Only the first entry of a string-to-string dictionary is used, and its value
                    // always becomes the report's PC parameter whatever its key was; an empty
                    // dictionary gives a default pair with a null Value, so nothing is added.
                    var reportResourceId = paramValue as Dictionary<string, string>;
                    if (reportResourceId != null)
                    {
                        var resourceVal = reportResourceId.FirstOrDefault();
                        if (!string.IsNullOrEmpty(resourceVal.Value))
                        {
                            reportParameters.Add("PC", resourceVal.Value);
                        }
                    }
                }
                // If either value is missing, both are replaced from settings, so a
                // caller-supplied folder is dropped when only the URI is absent.
                if(string.IsNullOrEmpty(reportServerUri) || string.IsNullOrEmpty(reportFolder))
                {
                    reportServerUri = _settingProvider.GetReportServerUri();
                    reportFolder = _settingProvider.GetReportFolder();
                    
                }

                #region Enterprise Reports Only
                var pageInfo = reportRelativePath;
                // The name used for analytics is the last path segment, so "Hardware/Inventory"
                // gives "Inventory".
                string reportName = pageInfo.Split('/').LastOrDefault();
                // The window is created before the probe because EIInstalled configures its
                // ReportViewer, and that configured viewer is then passed to the view model.
                var reportViewerWindow = new ObvilixEiReportViewer(_deviceContextMenuViewModel, _userContextMenuViewModel);
                if (EIInstalled(reportServerUri, reportFolder, reportRelativePath, reportViewerWindow.ObvilixReportViewer))
                {
                    var reportViewerViewModel = new ReportViewerViewModel(_serviceProvider, _settingProvider, _logger, reportViewerWindow.ObvilixReportViewer, parameters.SiteServer, parameters.SiteCode, reportServerUri, reportFolder, reportRelativePath, reportParameters);
                    reportViewerWindow.DataContext = reportViewerViewModel;
                    // The WinForms host gets the same view model as its own DataContext so
                    // bindings inside it resolve as well.
                    reportViewerWindow.WinFormsHost.DataContext = reportViewerViewModel;
                    reportViewerWindow.Show();

                    _analyticsClient?.TrackEvent(reportName, "Obvilix EI Report Viewer", new Dictionary<string, string>());
                }
                else
                {
                    var errorWindow = new ReportErrorMsgWindow();
                    var errorWindowModel = new global::Plugin.Query.Reports.ReportErrorMsgWindowViewModel(_serviceProvider, _settingProvider, parameters.SiteServer, parameters.SiteCode);
                    errorWindow.DataContext = errorWindowModel;
                    // The dialog closes itself through CloseAction after the settings window
                    // closes; ShowDialog blocks until then, so the loop continues only afterwards.
                    if (errorWindowModel.CloseAction == null)
                    {
                        errorWindowModel.CloseAction = () => { errorWindow.Close(); };
                    }
                    errorWindow.ShowDialog();
                }
                #endregion
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Sets the ReportServerUrl, ReportPath, and GetParameters to verify the Enterprise Reports extension is installed and the correct paths are found.
        /// </summary>
        /// <param name="ReportServerUri">The ReportServerUri set in the plugin.</param>
        /// <param name="ReportFolder">The ReportFolder set in the plugin.</param>
        /// <param name="RelativePath">The relative path of the report including the report name.</param>
        /// <param name="ReportViewer">The ReportViwer object instance to set the info.</param>
        /// <returns></returns>
        private bool EIInstalled(string ReportServerUri, string ReportFolder, string RelativePath,  ReportViewer ReportViewer)
        {
            // Any exception, such as the UriFormatException from an empty or malformed URI, is
            // logged and turned into false, so Execute treats every failure as the reports not
            // being installed.
            try
            {
                Log.Debug($"Setting the report server URL: {ReportServerUri} and report path: {RelativePath}");
                ReportViewer.ServerReport.ReportServerUrl = new Uri(ReportServerUri);
                // The server path joins folder and relative path under a leading slash, so folder
                // "Reports" and path "Hardware/Inventory" give "/Reports/Hardware/Inventory".
                ReportViewer.ServerReport.ReportPath = $"/{ReportFolder}/{RelativePath}";

                // GetParameters asks the report server for the report's parameters, so an
                // unreachable server or a wrong path surfaces here as an exception.
                ReportParameterInfoCollection reportParameters = ReportViewer.ServerReport.GetParameters();
                Log.Debug("Checking if the parameters are not null.");
                if (reportParameters == null)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {

                Log.Error(ex, $"Failed to set the report server URL: {ReportServerUri} or retrieve parameters: {ReportFolder}, {RelativePath}. Invalid argument.");
                return false;
            }

            return true;
        }
    }
}

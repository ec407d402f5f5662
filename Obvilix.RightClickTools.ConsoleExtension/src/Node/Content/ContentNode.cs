/*
 * Provides the content distribution dashboard node, supplying its fixed title, help and banner
 * text and building the control that hosts the dashboard. GetView runs a permission check and
 * treats a thrown exception as no permission. It then passes the outcome and the configured server
 * address to BuildControl. BuildControl returns one of three results: a live dashboard bound to a
 * new view model, an insufficient-permission notice when a server address is configured, or a
 * disabled demo when none is. The built view is cached in static fields that all instances share.
 */
using Microsoft.Extensions.Logging;
using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Node;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using System;
using System.Collections.Generic;
using System.DirectoryServices.ActiveDirectory;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Application = System.Windows.Application;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.Content
{
    public class ContentNode : IRctNode, IConsoleNode
    {
        private readonly IPermissionService _permissionService;
        private readonly IAnalyticsClient _analyticsClient;
        private readonly IObvilixClientFactory _clientFactory;
        private readonly Obvilix.Core.Plugins.Base.Abstractions.IObvilixServerUrlProvider _clientSettings;
        private readonly Microsoft.Extensions.Logging.ILogger<ContentViewModel> _vmLogger;
        private readonly IPluginExecutor _pluginExecutor;
        private readonly IWindowService _windowService;
        /// <summary>
        /// Static, so the cached view and view model are shared by every ContentNode instance and
        /// survive across GetView calls.
        /// </summary>
        private static NodeSummaryUserControl view;
        private static ContentViewModel vm;
        /// <summary>
        /// These record the provider and site code the cached view was built for. They are set only
        /// on the permitted path, so a view built without permission is never reused.
        /// </summary>
        private static string viewSmsProvider;
        private static string viewSiteCode;

        public ContentNode(IPermissionService permissionService, IAnalyticsClient analyticsClient, IObvilixClientFactory clientFactory, Obvilix.Core.Plugins.Base.Abstractions.IObvilixServerUrlProvider clientSettings, Microsoft.Extensions.Logging.ILogger<ContentViewModel> vmLogger, IPluginExecutor pluginExecutor, IWindowService windowService)
        {
            _permissionService = permissionService;
            _analyticsClient = analyticsClient;
            _clientFactory = clientFactory;
            _clientSettings = clientSettings;
            _vmLogger = vmLogger;
            _pluginExecutor = pluginExecutor;
            _windowService = windowService;
        }

        public string Id => "3c9063fe-657a-45f2-8eaf-1a37e9ae70ec";

        public string Name => "Content Distribution Monitor";

        public string Description => "Manage all content transfers globally or on individual distribution points";

        public string HelpUri => "https://docs.vendor.example/help/right-click-tools-content-distribution-monitor-console-dashboard";

        public string Tagline => "Monitor the Distribution of Content";
        public string ValueStatement => "View content status and redistribute any failed transfers.";
        public string LearnMoreUrl => "https://docs.vendor.example/help/content-distribution-monitor-dashboard?utm_source=content&utm_medium=product&utm_campaign=content";
        public string RequestQuoteUrl => "https://www.vendor.example/enterprise?utm_source=content&utm_medium=product&utm_campaign=content";
        public string RequestFreeTrialUrl => RequestQuoteUrl;

        public async Task<FrameworkElement> GetView(string smsProvider, string siteCode)
        {
            try
            {
                var domain = Domain.GetComputerDomain().ToString();
            }
            catch
            {
            }

            // If the check throws, hasPermission stays false, so a failed check falls back to the
            // same branches as a denied one.
            var hasPermission = false;
            Exception permissionError = null;
            try
            {
                hasPermission = await UserHasPermission();
            }
            catch (Exception ex)
            {
                permissionError = ex;
                _vmLogger.LogError(ex, "Unable to verify Obvilix permissions");
            }
            var serverUrl = _clientSettings.GetServerUri();
            var result = BuildControl(smsProvider, siteCode, serverUrl, hasPermission);
            // Example: the check throws and a server address is set. BuildControl writes the
            // insufficient-permission subtext, and this step then replaces it with the exception
            // message. With no server address the demo is shown and no error text is added.
            if (permissionError != null && !string.IsNullOrEmpty(serverUrl))
            {
                result.Subtext = "Unable to verify Obvilix permissions: " + permissionError.Message;
            }
            return result;
        }

        public NodeSummaryUserControl BuildControl(string smsProvider, string siteCode, string serverUrl, bool hasPermission)
        {
            // Reuse needs all four conditions. A different provider or site code, or a call
            // without permission, rebuilds the view from scratch.
            if (view != null && hasPermission && viewSmsProvider == smsProvider && viewSiteCode == siteCode) return view;
            // Clearing the keys first means that if the permitted branch below is not reached, the
            // next call cannot match and reuse this view.
            viewSmsProvider = viewSiteCode = null;
            view = new NodeSummaryUserControl
            {
                Title = Name,
                Uri = HelpUri,
                BannerTagline = Tagline,
                BannerValueStatement = ValueStatement,
                LearnMoreUrl = LearnMoreUrl,
                BannerButtonContent = "Request Quote",
                BannerButtonUrl = RequestQuoteUrl,
                SnapshotVisibility = Visibility.Hidden,
                Description = Description
            };
            if (hasPermission)
            {
                var control = new ContentUserControl();
                // Replaces the static vm, so the previous dashboard's view model is dropped along
                // with the old view.
                vm = new ContentViewModel(smsProvider, siteCode, _clientFactory, _pluginExecutor, _vmLogger, _windowService);
                viewSmsProvider = smsProvider;
                viewSiteCode = siteCode;
                control.DataContext = vm;
                view.Control = control;
                view.ControlEnabled = true;
                // The analytics task is not awaited, so building the view does not wait on
                // tracking.
                TrackEvent("Dashboard");
            }
            else
            {
                if (!string.IsNullOrEmpty(serverUrl))
                {
                    TrackEvent("Dashboard Insufficient Obvilix Permissions");
                    view.Subtext = "Insufficient Obvilix Permissions.";
                    view.ShowDescription = true;
                }
                else
                {
                    TrackEvent("Dashboard Demo");
                    view.Control = Demo();
                    view.ControlEnabled = false;
                }
            }

            return view;
        }

        public FrameworkElement Demo()
        {
            var control = new ContentUserControl();
            // This local variable shadows the static vm field, so the demo neither replaces nor
            // reuses the cached view model. It is given an empty provider and site code.
            var vm = new ContentViewModel("", "", _clientFactory, _pluginExecutor, _vmLogger, _windowService);
            control.DataContext = vm;
            vm.RunDemo();

            return control;
        }

        private async Task<bool> UserHasPermission()
        {
            // Asks the permission service about one fixed plugin and action pair. Any exception it
            // throws reaches the catch block in GetView.
            return await _permissionService.UserHasPermission("ConfigMgrServer", "GetDistributionPointContent");
        }

        private Task TrackEvent(string message)
        {
            return _analyticsClient.TrackEvent(message, Name, new Dictionary<string, string>());
        }
    }
}

/*
 * Provides a console dashboard node that returns a WPF control for a given SMS provider and site
 * code. GetView checks the user's permissions through the permission service, reads the server
 * address, and passes both to BuildControl. BuildControl picks one of three results: the live
 * dashboard bound to a new HardwareScanViewModel, a banner reporting insufficient permissions when
 * a server address exists, or a disabled demo view. The last live view and the provider and site
 * code it was built for are kept in static fields. A later call with permission and the same
 * provider and site code reuses that view.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Microsoft.Extensions.Logging.Abstractions;
using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;
using Obvilix.Core.Plugins.MBAM.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using System.Collections.Generic;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.HardwareScan {
    /// <summary>
    /// Supplies the node's title, help and banner text, and builds its view. Injected services are
    /// only used when a view is built or an event is tracked.
    /// </summary>
    public class HardwareScanNode : IRctNode
    {
        private readonly IPermissionService _permissionService;
        private readonly IAnalyticsClient _analyticsClient;

        private readonly IObvilixClientFactory _clientFactory;
        private readonly IObvilixServerUrlProvider _clientSettings;
        private readonly ILogger<HardwareScanViewModel> _vmLogger;
        private readonly IDeviceContextMenuViewModel _contextMenuViewModel;
        /// <summary>
        /// Stores the injected services unchanged. The logger is shared by the view models built
        /// here and by this node's own error logging.
        /// </summary>
        public HardwareScanNode(IPermissionService permissionService, IAnalyticsClient analyticsClient, IObvilixClientFactory clientFactory, IObvilixServerUrlProvider clientSettings, ILogger<HardwareScanViewModel> vmLogger, IDeviceContextMenuViewModel contextMenuViewModel)
        {
            _permissionService = permissionService;
            _analyticsClient = analyticsClient;
            _clientFactory = clientFactory;
            _clientSettings = clientSettings;
            _vmLogger = vmLogger;
            _contextMenuViewModel = contextMenuViewModel;
        }
        public string Id => "c64d7ea7-6849-4687-a51a-1d6dea045094";
        public string Name => "Hardware and Firmware Audit";
        public string Subtext => "Hardware and Firmware Visibility for the masses";
        public string Description => "The Hardware and Firmware Dashboard gives you a complete picture of hardware and firmware status in your environment. Filter by Chassis Type, Manufacturer, Model, UEFI Status, SecureBoot Status and/or BIOS version to drill down into the specifics. Be sure to add win32_computersystemproduct and win32_baseboard to your hardware inventory classes for full functionality with Lenovo and HP models.";
        public string HelpUri => "https://docs.vendor.example/features/Security_And_Compliance/Hardware_and_Firmware_Audit/index.html";
        /// <summary>
        /// This setter only affects this object. BuildControl sets the SnapshotVisibility of the
        /// control it creates to Hidden on its own.
        /// </summary>
        public Visibility SnapshotVisibility { get; set; }

        // Conversion-focused banner.
        public string Tagline => "See Hardware at a Glance";
        public string ValueStatement => "View by chassis type, manufacturer, and model — then run any device action.";
        public string LearnMoreUrl => "https://docs.vendor.example/help/hardware-and-firmware-audit-dashboard?utm_source=hardware&utm_medium=product&utm_campaign=hardware";
        public string RequestQuoteUrl => "https://www.vendor.example/enterprise?utm_source=hardware&utm_medium=product&utm_campaign=hardware";
        // Qualification-first: route paid-plan "free trial" asks to the quote
        // page rather than the paid-plan signup flow.
        public string RequestFreeTrialUrl => RequestQuoteUrl;

        /// <summary>
        /// Static, so the cached view, its view model and the provider and site code it was built
        /// for are shared by every HardwareScanNode instance.
        /// </summary>
        private static NodeSummaryUserControl view;
        private static HardwareScanViewModel vm;
        private static string viewSmsProvider;
        private static string viewSiteCode;

        #region IRctNode implementation

        public async Task<FrameworkElement> GetView(string smsProvider, string siteCode) {
            try
            {
                var domain = System.DirectoryServices.ActiveDirectory.Domain.GetComputerDomain().ToString();
            }
            catch
            {

            }

            var hasPermission = false;
            // Any exception from the permission check is logged and treated as no permission, so a
            // failed check leads to the banner or demo path instead of an error.
            try
            {
                hasPermission = await UserHasPermission();
            }
            catch (Exception ex)
            {
                _vmLogger.LogError(ex, "Failed to check permissions for the {Name} dashboard.", Name);
            }
            // The server address only decides, when permission is missing, between the
            // insufficient-permissions banner and the demo view.
            var obvilixServerUrl = _clientSettings.GetServerUri();
            return BuildControl(smsProvider, siteCode, obvilixServerUrl, hasPermission);
        }

        public NodeSummaryUserControl BuildControl(string smsProvider, string siteCode, string serverUrl, bool hasPermission)
        {
            // Reuse needs all four conditions. For example, a view built for provider "P1" and
            // site "ABC" is returned again for "P1"/"ABC" with permission, while "P1"/"XYZ" or any
            // call without permission builds a new control.
            if (view != null && hasPermission && viewSmsProvider == smsProvider && viewSiteCode == siteCode)
            {
                return view;
            }
            // The cache keys are cleared before rebuilding, and only the permitted branch sets
            // them again. A banner or demo view left in the static field therefore never matches
            // the reuse check.
            viewSmsProvider = viewSiteCode = null;

            // Always build the banner / snapshot shell — even on the
            // "no Obvilix Server" and "insufficient permissions" paths — so the conversion
            // banner and Learn-More / Request-Quote CTAs are reachable. The actual
            // data content is then either the live dashboard or the demo view.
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
                var vw = new HardwareUserControl();
                // A new view model is created on every rebuild, replacing the static reference
                // held from the previous build.
                vm = new HardwareScanViewModel(siteCode, smsProvider, _clientFactory, _vmLogger, _contextMenuViewModel);
                viewSmsProvider = smsProvider;
                viewSiteCode = siteCode;
                vw.DataContext = vm;
                view.Control = vw;
                view.ControlEnabled = true;
                TrackEvent("Dashboard");
                return view;
            }
            else if (!string.IsNullOrEmpty(serverUrl))
            {
                TrackEvent("Dashboard Insufficient Obvilix Permissions");
                view.Subtext = "Insufficient Obvilix Permissions.";
                view.ShowDescription = true;
                return view;
            }
            else
            {
                // No server address is available, so sample data is shown in a control that is not
                // enabled for interaction.
                TrackEvent("Dashboard Demo");
                view.Control = Demo();
                view.ControlEnabled = false;
                return view;
            }
        }
        /// <summary>
        /// The non-short-circuit &amp; makes all nine checks run in sequence even after one returns
        /// false. The result is true only if every check is true, so a false second check still
        /// lets the other seven run and then yields false.
        /// </summary>
        private async Task<bool> UserHasPermission() {
            var pluginName = "ConfigMgrServer";

            var hasPermission = await _permissionService.UserHasPermission(pluginName, nameof(IConfigMgrServerPlugin.GetDeviceCollectionMembers));
            hasPermission = hasPermission & await _permissionService.UserHasPermission(pluginName, nameof(IConfigMgrServerPlugin.GetAllDevices));
            hasPermission = hasPermission & await _permissionService.UserHasPermission(pluginName, nameof(IConfigMgrServerPlugin.GetAllDeviceCollections));
            hasPermission = hasPermission & await _permissionService.UserHasPermission(pluginName, nameof(IConfigMgrServerPlugin.GetSystemOperatingSystemInformation));
            hasPermission = hasPermission & await _permissionService.UserHasPermission(pluginName, nameof(IConfigMgrServerPlugin.GetChassisInformation));
            hasPermission = hasPermission & await _permissionService.UserHasPermission(pluginName, nameof(IConfigMgrServerPlugin.GetComputerSystemInformation));
            hasPermission = hasPermission & await _permissionService.UserHasPermission(pluginName, nameof(IConfigMgrServerPlugin.GetComputerSystemProductInformation));
            hasPermission = hasPermission & await _permissionService.UserHasPermission(pluginName, nameof(IConfigMgrServerPlugin.GetBaseboardInformation));
            hasPermission = hasPermission & await _permissionService.UserHasPermission(pluginName, nameof(IConfigMgrServerPlugin.GetSystemConsoleUsageData));
            return hasPermission;
        }

        /// <summary>
        /// Builds a separate view and view model with empty site code and provider. Neither is
        /// stored in the static cache, so every call produces a new demo.
        /// </summary>
        public FrameworkElement Demo() {
            // Create an instance of your ViewModel
            var view = new HardwareUserControl();
            var vm = new HardwareScanViewModel("", "", _clientFactory, _vmLogger, _contextMenuViewModel);

            // Set the DataContext of the UserControl
            view.DataContext = vm;
            vm.RunDemo();
            return view;
        }
        #endregion

        #region Analytics
        /// <summary>
        /// Sends the message with this node's Name and an empty property dictionary, and returns
        /// the task from the analytics client.
        /// </summary>
        private Task TrackEvent(string message) {
            return _analyticsClient.TrackEvent(message, Name, new Dictionary<string, string>());
        }
        #endregion

    }
}

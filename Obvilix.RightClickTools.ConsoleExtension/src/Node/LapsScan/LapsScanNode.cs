/*
 * Builds the console page for the LAPS dashboard node and caches it in static fields shared by
 * every instance. GetView collects the computer's domain, a permission result and the server URI,
 * then hands them to BuildControl. BuildControl picks one of three pages: the live dashboard bound
 * to a LapsScanViewModel, a summary saying permissions are insufficient when a server URI is set,
 * or a demo view driven by RunDemo. While the dashboard is cached, Vm_PropertyChanged copies the
 * view model's snapshot command and flag onto the page through the UI dispatcher. Each branch
 * records an analytics event.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;
using Obvilix.Core.ConsoleExtension.Node;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.Plugins.Base.Abstractions;
using Microsoft.Extensions.Logging;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.LapsScan
{
    public class LapsScanNode : IRctNode, IConsoleNode
    {
        private readonly IPermissionService _permissionService;
        private readonly IAnalyticsClient _analyticsClient;
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IObvilixServerUrlProvider _clientSettings;
        private readonly ILogger<LapsScanViewModel> _vmLogger;
        private readonly IDeviceContextMenuViewModel _contextMenuViewModel;
        /// <summary>
        /// These fields are static, so every LapsScanNode shares the cached page, its view model,
        /// and the provider and site code it was built for, and they persist across GetView calls.
        /// </summary>
        private static NodeSummaryUserControl view;
        private static LapsScanViewModel vm;
        /// <summary>
        /// This is true only while the cached page is the live dashboard. BuildControl clears it
        /// before rebuilding and sets it at the end of the dashboard branch, so a permission or
        /// demo page is never reused.
        /// </summary>
        private static bool viewIsDashboard;
        private static string viewSmsProvider;
        private static string viewSiteCode;

        public LapsScanNode(IPermissionService permissionService, IAnalyticsClient analyticsClient,
            IObvilixClientFactory clientFactory, IObvilixServerUrlProvider clientSettings,
            ILogger<LapsScanViewModel> vmLogger, IDeviceContextMenuViewModel contextMenuViewModel)
        {
            _permissionService = permissionService;
            _analyticsClient = analyticsClient;
            _clientFactory = clientFactory;
            _clientSettings = clientSettings;
            _vmLogger = vmLogger;
            _contextMenuViewModel = contextMenuViewModel;
        }

        public string Id => "927a4c65-d69a-4e0b-90d0-126d21fa6848";

        public string Name => "LAPS Dashboard";

        public string HelpUri => "https://docs.vendor.example/features/Security_And_Compliance/LAPS_Dashboard/index.html";

        public Visibility SnapshotVisibility { get; set; }

        public string Tagline => "Surface LAPS Compliance Data";

        public string ValueStatement => "Determine if passwords are stored using Microsoft's Local Administrator Password Solution tool — then control access with Privilege Manager.";

        public string LearnMoreUrl => "https://docs.vendor.example/help/right-click-tools-laps-dashboard?utm_source=laps&utm_medium=product&utm_campaign=laps";

        public string RequestQuoteUrl => "https://www.vendor.example/enterprise?utm_source=laps&utm_medium=product&utm_campaign=laps";

        public string RequestFreeTrialUrl => "https://www.vendor.example/trial-request?utm_source=laps&utm_medium=product&utm_campaign=laps";

        public string Description => "The LAPS Dashboard scans your Active Directory domain for devices that have a LAPS password set and allows you to act on the results.";

        public async Task<FrameworkElement> GetView(string smsProvider, string siteCode)
        {
            // The domain stays empty when the lookup throws, because the bare catch swallows every
            // exception.
            string domain = "";
            try
            {
                domain = System.DirectoryServices.ActiveDirectory.Domain.GetComputerDomain().ToString();
            }
            catch { }

            // A failing permission check is logged and treated as no permission, so the node falls
            // back to the permission message or the demo instead of failing to load.
            bool hasPermission = false;
            try
            {
                hasPermission = await UserHasPermission();
            }
            catch (Exception ex)
            {
                _vmLogger.LogError(ex, "Unable to check LAPS Dashboard permissions.");
            }

            // An empty or null URI later sends BuildControl down the demo branch.
            string url = _clientSettings.GetServerUri();

            return BuildControl(smsProvider, siteCode, url, domain, hasPermission);
        }

        public NodeSummaryUserControl BuildControl(string smsProvider, string siteCode, string serverUrl, string domain, bool hasPermission)
        {
            // The cached dashboard is reused only while permission still holds and both the
            // provider and the site code match. For example, switching to another site code builds
            // a new page and a new view model.
            if (view != null && hasPermission && viewIsDashboard && viewSmsProvider == smsProvider && viewSiteCode == siteCode)
                return view;

            viewIsDashboard = false;

            // Every path that is not reused starts from a fresh summary page carrying the node's
            // banner text.
            view = new NodeSummaryUserControl
            {
                Title = Name,
                Uri = HelpUri,
                BannerTagline = Tagline,
                BannerValueStatement = ValueStatement,
                LearnMoreUrl = LearnMoreUrl,
                RequestQuoteUrl = RequestQuoteUrl,
                RequestFreeTrialUrl = RequestFreeTrialUrl,
                Description = Description
            };

            if (hasPermission)
            {
                var userControl = new LapsScanUserControl();

                vm = new LapsScanViewModel(siteCode, smsProvider, domain, _clientFactory, _clientSettings, _vmLogger, _contextMenuViewModel);
                // The handler reads the static view and vm fields, so it updates whatever page is
                // cached when the event fires.
                vm.PropertyChanged += Vm_PropertyChanged;

                userControl.DataContext = vm;

                view.Control = userControl;
                view.ControlEnabled = true;
                view.ShowDescription = false;
                // The initial snapshot state is copied once here, and later changes arrive through
                // Vm_PropertyChanged.
                view.SnapshotAllowed = vm.SnapshotAllowed;
                view.SnapshotCommand = vm.Snapshot;
                view.SnapshotVisibility = System.Windows.Visibility.Visible;

                TrackEvent("Dashboard");

                viewIsDashboard = true;
                viewSmsProvider = smsProvider;
                viewSiteCode = siteCode;
                return view;
            }

            // This point is reached without permission. A configured server URI means the user
            // lacks rights, while no URI leads to the demo page below.
            if (!string.IsNullOrEmpty(serverUrl))
            {
                TrackEvent("Dashboard Insufficient Obvilix Permissions");
                view.Subtext = "Insufficient Obvilix Permissions.";
                view.ShowDescription = true;
                return view;
            }

            TrackEvent("Dashboard Demo");
            view.Control = Demo();
            SnapshotVisibility = System.Windows.Visibility.Visible;
            return view;
        }

        private void Vm_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Both updates go through Dispatcher.Invoke, so the page's properties are set on the
            // UI thread whichever thread raised the event.
            if (e.PropertyName == "Snapshot")
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    view.SnapshotCommand = vm.Snapshot;
                });
            }
            if (e.PropertyName == "SnapshotAllowed")
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    view.SnapshotAllowed = vm.SnapshotAllowed;
                });
            }
        }

        public FrameworkElement Demo()
        {
            var userControl = new LapsScanUserControl();
            // The demo uses an empty site code and provider with a fixed demo domain. This view
            // model is created on each call and never stored in the static fields, so it does not
            // feed the snapshot handler.
            var demoVm = new LapsScanViewModel("", "", "demo.local", _clientFactory, _clientSettings, _vmLogger, _contextMenuViewModel);
            userControl.DataContext = demoVm;
            demoVm.RunDemo();
            return userControl;
        }

        private async Task<bool> UserHasPermission()
        {
            // The six checks run one after another, each awaited before the next. All six must
            // pass, and an exception from any of them reaches the catch in GetView.
            bool perm1 = await _permissionService.UserHasPermission("ActiveDirectory", "GetADComputers");
            bool perm2 = await _permissionService.UserHasPermission("ActiveDirectory", "GetADContainers");
            bool perm3 = await _permissionService.UserHasPermission("ConfigMgrServer", "GetComputersWithX64LapsClient");
            bool perm4 = await _permissionService.UserHasPermission("ConfigMgrServer", "GetComputersWithX86LapsClient");
            bool perm5 = await _permissionService.UserHasPermission("ConfigMgrServer", "GetComputersWithoutLapsClient");
            bool perm6 = await _permissionService.UserHasPermission("ConfigMgrServer", "GetAllDevicesInOu");
            return perm1 && perm2 && perm3 && perm4 && perm5 && perm6;
        }

        private Task TrackEvent(string message)
        {
            // Each event is filed under the node's Name with no extra properties.
            return _analyticsClient.TrackEvent(message, Name, new Dictionary<string, string>());
        }
    }
}

/*
 * Supplies a console node that shows a dashboard comparing devices in Active Directory with those
 * in a ConfigMgr site. GetView finds the machine's domain, checks five permissions and reads the
 * server URL, then passes them to BuildControl. BuildControl picks one of three views: the live
 * dashboard, an insufficient-permissions notice when a server URL is set, or a disabled demo. The
 * built summary control, its view model and a "provider|site" key are kept in static fields shared
 * by every instance, so a later call for the same provider and site can reuse them.
 * Vm_PropertyChanged keeps the summary control's snapshot command and flag in step with the live
 * view model.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Extensions.Logging;
using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;
using Obvilix.Core.ConsoleExtension.Node;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.RightClickTools.ConsoleExtension.Node;
using Obvilix.Windows.Input;
using Application = System.Windows.Application;
using System.DirectoryServices.ActiveDirectory;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.SccmAdDifference
{
    public class SccmAdDifferenceNode : IRctNode, IConsoleNode
    {
        private readonly IPermissionService _permissionService;
        private readonly IAnalyticsClient _analyticsClient;
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IObvilixServerUrlProvider _clientSettings;
        private readonly ILogger<SccmAdDifferenceViewModel> _vmLogger;
        private readonly IDeviceContextMenuViewModel _contextMenuViewModel;
        /// <summary>
        /// Static, so one cached view is shared by all node instances; BuildControl replaces it on
        /// every call except a permitted cache hit.
        /// </summary>
        private static NodeSummaryUserControl Control;
        private static SccmAdDifferenceViewModel vm;
        /// <summary>
        /// Key of the cached live view, built as smsProvider + "|" + siteCode; it is null when the
        /// cached control is not a live dashboard.
        /// </summary>
        private static string viewKey;

        public SccmAdDifferenceNode(IPermissionService permissionService, IAnalyticsClient analyticsClient,
            IObvilixClientFactory clientFactory, IObvilixServerUrlProvider clientSettings,
            ILogger<SccmAdDifferenceViewModel> vmLogger, IDeviceContextMenuViewModel contextMenuViewModel)
        {
            _permissionService = permissionService;
            _analyticsClient = analyticsClient;
            _clientFactory = clientFactory;
            _clientSettings = clientSettings;
            _vmLogger = vmLogger;
            _contextMenuViewModel = contextMenuViewModel;
        }

        public string Id
        {
            get { return "13147c0a-0927-49fb-a1a6-dffe6bb3acec"; }
        }

        public string Name
        {
            get { return "Active Directory Cleanup Tool"; }
        }

        public string HelpUri
        {
            get { return "https://docs.vendor.example/features/Security_And_Compliance/AD_Cleanup_Tool/index.html"; }
        }

        public string Description
        {
            get
            {
                return
                    "The Active Directory Cleanup tool scans your Active Directory domain and ConfigMgr site for all device objects.  This tool enables administrators to clean up out of date devices and remediate any devices that are missing a ConfigMgr client. Click for additional information.";
            }
        }

        public Command SnapshotCommand { get; set; }
        public bool SnapshotAllowed { get; set; }
        public Visibility SnapshotVisibility { get; set; }

        public string Tagline => "Identify Device Location Mismatches";

        public string ValueStatement =>
            "Compare devices in ConfigMgr and AD — then take action on any device location differences.";

        public string LearnMoreUrl =>
            "https://docs.vendor.example/help/active-directory-cleanup-tool-dashboard?utm_source=adcleanup&utm_medium=product&utm_campaign=adcleanup";

        public string RequestQuoteUrl =>
            "https://www.vendor.example/enterprise?utm_source=adcleanup&utm_medium=product&utm_campaign=adcleanup";

        public string RequestFreeTrialUrl => RequestQuoteUrl;

        /// <summary>
        /// A domain lookup failure is ignored and leaves the domain empty. A permission check
        /// failure is logged and treated as no permission, so the user gets the notice or demo view
        /// instead of an exception.
        /// </summary>
        public async Task<FrameworkElement> GetView(string smsProvider, string siteCode)
        {
            var domain = "";

            try
            {
                domain = Domain.GetComputerDomain().ToString();
            }
            catch
            {
            }

            var hasPermission = false;
            try
            {
                hasPermission = await UserHasPermission();
            }
            catch (Exception ex)
            {
                _vmLogger.LogError(ex, "Failed to check user permissions for {Node}", Name);
            }

            var serverUrl = _clientSettings.GetServerUri();
            return BuildControl(smsProvider, siteCode, domain, serverUrl, hasPermission);
        }

        /// <summary>
        /// Reuse needs a cached control, permission, and a matching key. For example, provider
        /// "srv1" and site "P01" give the key "srv1|P01", so a second call with the same pair
        /// returns the same control and view model.
        /// </summary>
        public NodeSummaryUserControl BuildControl(string smsProvider, string siteCode, string domain, string serverUrl,
            bool hasPermission)
        {
            if (Control != null && hasPermission && viewKey == smsProvider + "|" + siteCode) return Control;
            Control = new NodeSummaryUserControl();
            Control.Title = Name;
            Control.Uri = HelpUri;
            Control.BannerTagline = Tagline;
            Control.BannerValueStatement = ValueStatement;
            Control.LearnMoreUrl = LearnMoreUrl;
            Control.BannerButtonContent = "Request Quote";
            Control.BannerButtonUrl = RequestQuoteUrl;
            Control.SnapshotVisibility = Visibility.Visible;

            Control.Description = Description;
            // Only a live view stores a key, so a notice or demo view is always rebuilt on the
            // next call.
            viewKey = hasPermission ? smsProvider + "|" + siteCode : null;
            if (hasPermission)
            {
                var control = new SccmAdDifferenceControl();
                vm = new SccmAdDifferenceViewModel(siteCode, smsProvider, domain, _clientFactory, _clientSettings,
                    _vmLogger,
                    _contextMenuViewModel);
                control.DataContext = vm;
                // Snapshot state on the view model can change after this point, so the handler
                // copies the changes onto the summary control.
                vm.PropertyChanged += Vm_PropertyChanged;
                Control.Control = control;
                Control.ControlEnabled = true;
                Control.ShowDescription = false;
                Control.SnapshotAllowed = vm.SnapshotAllowed;
                Control.SnapshotCommand = vm.Snapshot;
                TrackEvent("Dashboard");
                return Control;
            }

            // A configured server URL with failed permission checks means the server is reachable
            // but the user lacks rights, so a notice is shown instead of the demo.
            if (!string.IsNullOrEmpty(serverUrl))
            {
                TrackEvent("Dashboard Insufficient Obvilix Permissions");
                Control.Subtext = "Insufficient Obvilix Permissions.";
                Control.ShowDescription = true;
                return Control;
            }

            // With no server URL, a demo dashboard is shown in a disabled state.
            Control.Control = Demo();
            Control.ControlEnabled = false;
            TrackEvent("Dashboard Demo");
            return Control;
        }

        public FrameworkElement Demo()
        {
            var control = new SccmAdDifferenceControl();
            // The provider and site code are empty and the domain is "demo.local"; RunDemo fills
            // the view model, so no live data is queried.
            var demoVm = new SccmAdDifferenceViewModel("", "", "demo.local", _clientFactory, _clientSettings, _vmLogger,
                _contextMenuViewModel);
            control.DataContext = demoVm;
            demoVm.RunDemo();
            return control;
        }


        /// <summary>
        /// All five checks are awaited one after another, even when an earlier one is false. Access
        /// is granted only if every check returns true.
        /// </summary>
        private async Task<bool> UserHasPermission()
        {
            var perm1 = await _permissionService.UserHasPermission("ActiveDirectory", "GetADComputers");
            var perm2 = await _permissionService.UserHasPermission("ActiveDirectory", "GetADOUs");
            var perm3 = await _permissionService.UserHasPermission("ConfigMgrServer", "GetAllDeviceCollections");
            var perm4 = await _permissionService.UserHasPermission("ConfigMgrServer", "GetDeviceCollectionMembers");
            var perm5 = await _permissionService.UserHasPermission("LocalActions", "ActiveDirectoryCleanupTool");
            return perm1 && perm2 && perm3 && perm4 && perm5;
        }

        /// <summary>
        /// Updates go through the application dispatcher so the summary control is only changed on
        /// the UI thread. The handler reads the static view model, which is the one most recently
        /// built.
        /// </summary>
        private void Vm_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Snapshot")
            {
                Application.Current.Dispatcher.Invoke(() => { Control.SnapshotCommand = vm.Snapshot; });
            }

            if (e.PropertyName == "SnapshotAllowed")
            {
                Application.Current.Dispatcher.Invoke(() => { Control.SnapshotAllowed = vm.SnapshotAllowed; });
            }
        }

        private Task TrackEvent(string message)
        {
            // Each event is tagged with the node name and sends an empty property dictionary.
            return _analyticsClient.TrackEvent(message, Name, new Dictionary<string, string>());
        }
    }
}

/*
 * Supplies the Software Updates Deployment Status dashboard page to the console. GetView checks
 * four server permissions, and BuildControl then either reuses a cached view or builds a new one.
 * A new view holds a live dashboard bound to a fresh view model, an insufficient-permissions
 * notice, or a demo when no server URL is configured. The view, its view model and a provider|site
 * key are static, so every instance of the node shares them between calls. Snapshot changes on the
 * view model are copied to the view on the UI dispatcher, and each outcome sends an analytics
 * event.
 */
using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;
using Obvilix.Core.ConsoleExtension.Node;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Windows.Input;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.SoftwareUpdates
{
    public class SoftwareUpdatesNode : IRctNode, IConsoleNode
    {
        private readonly IPermissionService _permissionService;
        private readonly IAnalyticsClient _analyticsClient;
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IObvilixServerUrlProvider _clientSettings;
        private readonly ILogger<SoftwareUpdatesViewModel> _vmLogger;
        private readonly IDeviceContextMenuViewModel _contextMenuViewModel;
        /// <summary>
        /// These are static, so the cached dashboard outlives any single node instance. viewKey is
        /// null whenever the last build lacked permission, which forces a rebuild on the next call.
        /// </summary>
        private static NodeSummaryUserControl view;
        private static SoftwareUpdatesViewModel vm;
        private static string viewKey;

        public SoftwareUpdatesNode(IPermissionService permissionService, IAnalyticsClient analyticsClient, IObvilixClientFactory clientFactory, IObvilixServerUrlProvider clientSettings, ILogger<SoftwareUpdatesViewModel> vmLogger, IDeviceContextMenuViewModel contextMenuViewModel)
        {
            _permissionService = permissionService;
            _analyticsClient = analyticsClient;
            _clientFactory = clientFactory;
            _clientSettings = clientSettings;
            _vmLogger = vmLogger;
            _contextMenuViewModel = contextMenuViewModel;
        }

        public string Id => "f553e9b9-beaf-4dfd-84a2-109f59a38931";

        public string Name => "Software Updates Deployment Status";

        public string Subtext => "Clean up your software update compliance";

        public string Description => "The Software Update Deployment Status tool displays the update compliance for each update classification in your environment. It allows you to drill into each update classification to take action on the devices that are non-compliant.";

        public string HelpUri => "https://docs.vendor.example/features/Security_And_Compliance/SUDS/index.html";

        public Visibility SnapshotVisibility { get; set; }

        public Command SnapshotCommand { get; set; }

        public bool SnapshotAllowed { get; set; }

        public string Tagline => "Track Software Update Compliance";

        public string ValueStatement => "Install any missing updates with Remote Software Center or Application Manager.";

        public string LearnMoreUrl => "https://docs.vendor.example/help/software-updates-deployment-status-dashboard?utm_source=suds&utm_medium=product&utm_campaign=suds";

        public string RequestQuoteUrl => "https://www.vendor.example/enterprise?utm_source=suds&utm_medium=product&utm_campaign=suds";

        public string RequestFreeTrialUrl => "https://www.vendor.example/trial-request?utm_source=suds&utm_medium=product&utm_campaign=suds";

        public async Task<FrameworkElement> GetView(string smsProvider, string siteCode)
        {
            // A failed permission check is logged and treated as no permission, so the page still
            // loads in its fallback form.
            bool hasPermission = false;
            try
            {
                hasPermission = await UserHasPermission();
            }
            catch (Exception ex)
            {
                _vmLogger.LogError(ex, "Failed to check permissions for Software Updates Deployment Status.");
            }
             
            // The server URL decides below between the insufficient-permissions notice and the
            // demo.
            var serverUrl = _clientSettings.GetServerUri();
            return BuildControl(smsProvider, siteCode, serverUrl, hasPermission);
        }

        public NodeSummaryUserControl BuildControl(string smsProvider, string siteCode, string serverUrl, bool hasPermission)
        {
            // Reuse needs permission and the same provider and site as the last permitted build.
            // For example, provider A and site P01 give key A|P01, and a later call for site P02
            // rebuilds.
            if (view != null && hasPermission && viewKey == smsProvider + "|" + siteCode)
            {
                return view;
            }

            // Re-build the control with fresh data
            view = new NodeSummaryUserControl()
            {
                Title = Name,
                Uri = HelpUri,
                BannerTagline = Tagline,
                BannerValueStatement = ValueStatement,
                LearnMoreUrl = LearnMoreUrl,
                RequestQuoteUrl = RequestQuoteUrl,
                RequestFreeTrialUrl = RequestFreeTrialUrl,
                SnapshotVisibility = Visibility.Visible,
                Description = Description
            };

            // Without permission the key is cleared, so a later permitted call never reuses a
            // notice or demo view.
            viewKey = hasPermission ? smsProvider + "|" + siteCode : null;
            if (hasPermission)
            {
                var control = new SoftwareUpdatesUserControl();
                vm = new SoftwareUpdatesViewModel(siteCode, smsProvider, _clientFactory, _clientSettings, _vmLogger, _contextMenuViewModel);
                // The handler is attached before Init, so snapshot changes raised during or after
                // initialisation reach the view.
                vm.PropertyChanged += Vm_PropertyChanged;
                control.DataContext = vm;
                vm.Init();
                view.Control = control;
                view.ControlEnabled = true;
                view.ShowDescription = false;
                // The snapshot state is copied once here; later changes arrive through
                // Vm_PropertyChanged.
                view.SnapshotAllowed = vm.SnapshotAllowed;
                view.SnapshotCommand = vm.Snapshot;
                TrackEvent("Dashboard");
            }
            else
            {
                // With a server URL set, the missing permission is shown as a notice beside the
                // description. With no URL, a demo is shown with its control disabled.
                if (!string.IsNullOrEmpty(serverUrl))
                {
                    TrackEvent("Dashboard Insufficient Obvilix Permissions");
                    view.Subtext = "Insufficient Obvilix Permissions.";
                    view.ShowDescription = true;
                }
                else
                {
                    view.Control = Demo();
                    view.ControlEnabled = false;
                    TrackEvent("Dashboard Demo");
                }
            }
            return view;
        }

        private void Vm_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The view is a WPF element, so each update runs through the application dispatcher.
            // Invoke blocks the thread that raised the event until the update is done.
            if (e.PropertyName == nameof(SoftwareUpdatesViewModel.Snapshot))
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    view.SnapshotCommand = vm.Snapshot;
                });
            }
            if (e.PropertyName == nameof(SoftwareUpdatesViewModel.SnapshotAllowed))
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    view.SnapshotAllowed = vm.SnapshotAllowed;
                });
            }
        }

        /// <summary>
        /// Builds a separate dashboard whose local view model has an empty site and provider and is
        /// filled by RunDemo instead of Init. It does not touch the static vm or the cached key.
        /// </summary>
        public FrameworkElement Demo()
        {
            SoftwareUpdatesUserControl control = new SoftwareUpdatesUserControl();
            SoftwareUpdatesViewModel vm = new SoftwareUpdatesViewModel("", "", _clientFactory, _clientSettings, _vmLogger, _contextMenuViewModel);
            control.DataContext = vm;
            vm.RunDemo();
            return control;
        }

        private async Task<bool> UserHasPermission()
        {
            // The four checks run one after another and all of them must pass. An exception from
            // any check reaches the catch in GetView.
            var perm1 = await _permissionService.UserHasPermission("ConfigMgrServer", "GetNonCompliantUpdateStatuses");
            var perm2 = await _permissionService.UserHasPermission("ConfigMgrServer", "GetAllSoftwareUpdates");
            var perm3 = await _permissionService.UserHasPermission("ConfigMgrServer", "GetAllDeviceCollections");
            var perm4 = await _permissionService.UserHasPermission("ConfigMgrServer", "GetDeviceCollectionMembers");
            return perm1 && perm2 && perm3 && perm4;
        }

        /// <summary>
        /// Returns the analytics call's task with an empty property dictionary. BuildControl does
        /// not await it, so the view is returned without waiting for the event to be sent.
        /// </summary>
        private Task TrackEvent(string message)
        {

            return _analyticsClient.TrackEvent(message, Name, new Dictionary<string, string>());
        }
    }
}

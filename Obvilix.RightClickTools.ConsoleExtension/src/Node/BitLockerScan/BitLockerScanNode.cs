using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Extensions.Logging;
using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Node;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.BitLockerScan
{
    /// <summary>
    /// The BitLocker Compliance dashboard node: like the other dashboards, a demo without an Obvilix server,
    /// "Insufficient Obvilix Permissions" without the ConfigMgrServer BitLocker actions, else the live view.
    /// </summary>
    public class BitLockerScanNode : IRctNode, IConsoleNode
    {
        private readonly IPermissionService _permissionService;
        private readonly IAnalyticsClient _analyticsClient;
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IObvilixServerUrlProvider _clientSettings;
        private readonly ILogger<BitLockerScanViewModel> _vmLogger;
        private static NodeSummaryUserControl view;
        private static string viewKey;

        public BitLockerScanNode(IPermissionService permissionService, IAnalyticsClient analyticsClient, IObvilixClientFactory clientFactory,
            IObvilixServerUrlProvider clientSettings, ILogger<BitLockerScanViewModel> vmLogger)
        {
            _permissionService = permissionService;
            _analyticsClient = analyticsClient;
            _clientFactory = clientFactory;
            _clientSettings = clientSettings;
            _vmLogger = vmLogger;
        }

        public string Id => "a1b266fc-6890-4c99-a16d-6002f74542a9";

        public string Name => "BitLocker Compliance";

        public string Description => "Encryption is only useful if it's everywhere";

        public string HelpUri => "https://docs.vendor.example/help/right-click-tools-bitlocker-compliance-console-dashboard";

        public string Tagline => "See BitLocker Compliance at a Glance";
        public string ValueStatement => "Find unencrypted volumes and devices without stored recovery keys.";
        public string LearnMoreUrl => "https://docs.vendor.example/help/bitlocker-compliance-dashboard?utm_source=bitlocker&utm_medium=product&utm_campaign=bitlocker";
        public string RequestQuoteUrl => "https://www.vendor.example/enterprise?utm_source=bitlocker&utm_medium=product&utm_campaign=bitlocker";
        public string RequestFreeTrialUrl => RequestQuoteUrl;

        public async Task<FrameworkElement> GetView(string smsProvider, string siteCode)
        {
            var hasPermission = false;
            try
            {
                hasPermission = await UserHasPermission();
            }
            catch (Exception ex)
            {
                _vmLogger.LogError(ex, "Failed to check permissions for the {Name} dashboard.", Name);
            }

            return BuildControl(smsProvider, siteCode, _clientSettings.GetServerUri(), hasPermission);
        }

        public NodeSummaryUserControl BuildControl(string smsProvider, string siteCode, string serverUrl, bool hasPermission)
        {
            if (view != null && hasPermission && viewKey == smsProvider + "|" + siteCode) return view;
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

            viewKey = hasPermission ? smsProvider + "|" + siteCode : null;
            if (hasPermission)
            {
                view.Control = new BitLockerScanUserControl { DataContext = new BitLockerScanViewModel(siteCode, smsProvider, _clientFactory, _vmLogger) };
                view.ControlEnabled = true;
                TrackEvent("Dashboard");
            }
            else if (!string.IsNullOrEmpty(serverUrl))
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

            return view;
        }

        public FrameworkElement Demo()
        {
            var vm = new BitLockerScanViewModel("", "", _clientFactory, _vmLogger);
            vm.RunDemo();
            return new BitLockerScanUserControl { DataContext = vm };
        }

        private async Task<bool> UserHasPermission()
        {
            var status = await _permissionService.UserHasPermission("ConfigMgrServer", "GetSystemsBitLockerEncryptionStatus");
            var keys = await _permissionService.UserHasPermission("ConfigMgrServer", "GetMachinesWithCmBlmKeys");
            return status && keys;
        }

        private Task TrackEvent(string message)
        {
            return _analyticsClient.TrackEvent(message, Name, new Dictionary<string, string>());
        }
    }
}

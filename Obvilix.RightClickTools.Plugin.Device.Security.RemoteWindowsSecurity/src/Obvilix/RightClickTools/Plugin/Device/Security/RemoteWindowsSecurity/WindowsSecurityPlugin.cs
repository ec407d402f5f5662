/*
 * Opens a tabbed results window showing Windows security state for one or more computers. Both
 * Execute overloads build a title, then pass the computer list and site details to prepareWindow.
 * prepareWindow fetches the Enterprise license status and the current analytics client once and
 * passes them to each tab it creates. Each of eight tabs is added only if the permission service
 * grants its pair of permission names, in a fixed order: Defender, Defender exclusions, firewall
 * profiles, firewall rules, BitLocker, TPM, firmware, VBS. UserHasPermission checks the same eight
 * pairs and returns true when any one of them is granted.
 */
using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.BitLocker;
using Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.Defender;
using Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.DefenderExclusions;
using Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.Firewall;
using Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.FirewallRules;
using Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.Firmware;
using Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.TPM;
using Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.VBS;
using MelvoTro.root.sms.site;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity
{
    public class WindowsSecurityPlugin : MultiDeviceBasePlugin
    {

        /// <summary>
        /// Supplies the license status that prepareWindow hands to every tab.
        /// </summary>
        private readonly ILicenseService _licenseService;

        public override string DisplayName => "Remote Windows Security";

        public string Id => "90327d4b-48c8-45f3-a547-20c85778fc52";

        public WindowsSecurityPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, ILicenseService licenseService) : base(serviceProvider, deviceUtilities)
        {
            _licenseService = licenseService;
        }

        /// <summary>
        /// Handles a selection of several computers; the count goes into the title, for example 5
        /// computers gives "Remote Windows Security - 5 computers".
        /// </summary>
        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            var title = $"Remote Windows Security - {computers.Count} computers";
            // prepareWindow takes the provider before the site code, so siteServer is passed in
            // the third position and siteCode in the fourth.
            var view = await prepareWindow(title, computers, siteServer, siteCode);
            await view.Show();
        }

        public override async Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            var title = $"Remote Windows Security - {computer.Name}";

            // The single computer is wrapped in a one-element list, so both overloads build their
            // tabs through the same path.
            var view = await prepareWindow(title, new List<ConfigMgrObject>() { computer }, siteServer, siteCode);
            await view.Show();
        }

        /// <summary>
        /// Builds the window, but does not show it; callers await Show on the returned view.
        /// </summary>
        private async Task<ITabbedResultsView> prepareWindow(string title, IList<ConfigMgrObject> computers, string smsProvider, string siteCode)
        {
            // Header, name, site code and provider are set on the view before any tabs are added.
            var view = _serviceProvider.WindowService.Get<ITabbedResultsView>();

            view.Title = title;
            view.Header = "Remote Windows Security";
            view.Name = "Remote Windows Security";
            view.SiteCode = siteCode;
            view.SmsProvider = smsProvider;

            // The license status is fetched once, before any tab is built, and every tab receives
            // the same value.
            var licenseStatus = await _licenseService.GetLicenseStatus(LicenseType.Enterprise);
            var analytics = AnalyticsClient.Current;

            // Permission checks run one after another, and the order of the Add calls fixes the
            // order of the tabs. If no permission is granted, the window has no tabs.
            if (await _serviceProvider.PermissionService.UserHasPermission("SCEP", "GetDefenderStatus"))
            {
                var defenderView = new DefenderView(_serviceProvider, computers, smsProvider, siteCode, licenseStatus, analytics);
                view.Views.Add(defenderView);
            }

            if (await _serviceProvider.PermissionService.UserHasPermission("SCEP", "GetDefenderExclusions"))
            {
                var defenderExclusionsView = new DefenderExclusionsView(_serviceProvider, computers, smsProvider, siteCode, licenseStatus, analytics);
                view.Views.Add(defenderExclusionsView);
            }

            if (await _serviceProvider.PermissionService.UserHasPermission("WindowsSecurity", "GetWindowsFirewallProfiles"))
            {
                view.Views.Add(new FirewallProfilesView(_serviceProvider, computers, smsProvider, siteCode, licenseStatus, analytics));
            }

            if (await _serviceProvider.PermissionService.UserHasPermission("WindowsSecurity", "GetWindowsFirewallRules"))
            {
                view.Views.Add(new FirewallRulesView(_serviceProvider, computers, smsProvider, siteCode, licenseStatus, analytics));
            }

            if (await _serviceProvider.PermissionService.UserHasPermission("BitLocker", "GetBitLockerStatus"))
            {
               view.Views.Add(new BitLockerView(_serviceProvider, computers, smsProvider, siteCode, licenseStatus, analytics));
            }

            if (await _serviceProvider.PermissionService.UserHasPermission("WindowsSecurity", "GetTpmStatus"))
            {
                view.Views.Add(new TpmView(_serviceProvider, computers, smsProvider, siteCode, licenseStatus, analytics));
            }

            if (await _serviceProvider.PermissionService.UserHasPermission("WindowsSecurity", "GetUefiSecureBootStatus"))
            {
                view.Views.Add(new FirmwareView(_serviceProvider, computers, smsProvider, siteCode, licenseStatus, analytics));
            }

            if (await _serviceProvider.PermissionService.UserHasPermission("WindowsSecurity", "GetAllVirtualizationBasedSecuritySettings"))
            {
                view.Views.Add(new VbsView(_serviceProvider, computers, smsProvider, siteCode, licenseStatus, analytics));
            }

            // The tagline, value statement and link targets are set whatever tabs were added and
            // whatever the license status is.
            view.Tagline = "Keep Close Watch on Security";
            view.ValueStatement = "View critical information and take action to improve your security footprint. This feature is limited in the Community Edition. Unlock the full capabilities by upgrading to Enterprise.";
            view.LearnMoreUrl = "https://docs.vendor.example/help/right-click-tools-remote-windows-security-category?utm_source=rws&utm_medium=product&utm_campaign=rws";
            view.RequestFreeTrialUrl = "https://www.vendor.example/enterprise?utm_source=rws&utm_medium=product&utm_campaign=rws";
            view.RequestQuoteUrl = "https://www.vendor.example/enterprise?utm_source=rws&utm_medium=product&utm_campaign=rws";

            return view;
        }

        /// <summary>
        /// Decides whether the plugin is offered to the user, based on the same eight permission
        /// pairs that gate the tabs in prepareWindow.
        /// </summary>
        public async override Task<bool> UserHasPermission()
        {
            // All eight checks are awaited in turn even when an earlier one is already granted;
            // none is skipped.
            var bitLockerStatus = await _serviceProvider.PermissionService.UserHasPermission("BitLocker", "GetBitLockerStatus");
            var tpmStatus = await _serviceProvider.PermissionService.UserHasPermission("WindowsSecurity", "GetTpmStatus");
            var allVbsSettings = await _serviceProvider.PermissionService.UserHasPermission("WindowsSecurity", "GetAllVirtualizationBasedSecuritySettings");
            var uefiStatus = await _serviceProvider.PermissionService.UserHasPermission("WindowsSecurity", "GetUefiSecureBootStatus");
            var defenderStatus = await _serviceProvider.PermissionService.UserHasPermission("SCEP", "GetDefenderStatus");
            var defenderExclusions = await _serviceProvider.PermissionService.UserHasPermission("SCEP", "GetDefenderExclusions");
            var windowsFirewallProfiles = await _serviceProvider.PermissionService.UserHasPermission("WindowsSecurity", "GetWindowsFirewallProfiles");
            var windowsFirewallRules = await _serviceProvider.PermissionService.UserHasPermission("WindowsSecurity", "GetWindowsFirewallRules");

            // Returns true when at least one tab would be added. For example, a user granted only
            // the TPM permission passes and later sees a window with just the TPM tab.
            if (bitLockerStatus || tpmStatus || allVbsSettings || uefiStatus || defenderStatus || defenderExclusions || windowsFirewallProfiles || windowsFirewallRules)
                return true;
            return false;
        }
    }
}

/*
 * Opens a tabbed results window of system information for one or many devices, showing only the
 * tabs the current user may see. UserHasPermission admits the user when any one of six permission
 * checks passes. Both Execute overloads build a title and hand off to prepareWindow, which creates
 * the window and fetches the enterprise license status and the current analytics client once. It
 * passes these, with the same device list, to every tab view it adds. The window is shown only
 * after all tabs are added, so tab order is fixed by the order of the checks in prepareWindow.
 */
using System;
using System.Security.Principal;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Xceed.Wpf.Toolkit;
using System.Windows;
using Obvilix.Windows.Input;
using Obvilix.RightClickTools.Plugins.Filesystem.Abstractions;
using Obvilix.RightClickTools.Common.Extensions;
using Obvilix.Core.DataStructures;
using Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions;
using System.Management.Automation.Runspaces;
using System.Windows.Markup;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.Analytics;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation
{
    public class SystemInformationPlugin : MultiDeviceBasePlugin
    {
        /// <summary>
        /// Used only in prepareWindow to read the enterprise license status, which every tab view
        /// receives.
        /// </summary>
        private ILicenseService _licenseService;
        public override string DisplayName => "System Information";
        public string Id => "e98f633f-72cb-4850-8a12-646a09defbf3";

        public SystemInformationPlugin(IPluginServiceProvider serviceProvider,
            IDeviceUtilities deviceUtilities,
            ILicenseService licenseService)
            : base(serviceProvider, deviceUtilities)
        {
            _licenseService = licenseService;
        }

        /// <summary>
        /// Each check is awaited in turn, so all six run even when an early one already grants
        /// access. The user qualifies through any single one: for example, a user holding only
        /// GetBatteryInformation passes here and later sees just the Batteries tab.
        /// </summary>
        public override async Task<bool> UserHasPermission()
        {
            var permServiceReadResult = await _serviceProvider.PermissionService.UserHasPermission("SystemInformation", "ReadOnly");
            var permServiceAppsResult = await _serviceProvider.PermissionService.UserHasPermission("InstalledSoftware", "ListSoftware");
            var permServiceServicesResult = await _serviceProvider.PermissionService.UserHasPermission("Services", "ListServices");
            var permServicesGroup = await _serviceProvider.PermissionService.UserHasPermission("SystemInformation", "GetAllLocalGroupMembers");
            var permServicesBattery = await _serviceProvider.PermissionService.UserHasPermission("SystemInformation", "GetBatteryInformation");
            var permServicesSessions = await _serviceProvider.PermissionService.UserHasPermission("SystemInformation", "GetUserSessions");

            if (permServiceReadResult || permServiceAppsResult || permServiceServicesResult || permServicesGroup || permServicesBattery || permServicesSessions)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Example: three selected devices give the title "System Information - 3 computers".
        /// siteServer is passed on as prepareWindow's smsProvider.
        /// </summary>
        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            var title = "System Information - " + computers.Count.ToString() + " computers";
            var window = await prepareWindow(title, computers, siteServer, siteCode);
            await window.Show();
        }

        /// <summary>
        /// Wraps the single device in a one-item list so the same window-building path serves both
        /// overloads.
        /// </summary>
        public override async Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            var title = "System Information - " + computer.Name;
            var window = await prepareWindow(title, new List<ConfigMgrObject>() { computer }, siteServer, siteCode);
            await window.Show();
        }

        /// <summary>
        /// Each tab receives the same device list, site details, license status and analytics
        /// client. The ReadOnly result is fetched once and reused across its four separate checks,
        /// while each other permission is queried where its tab is added. Tabs appear in the order
        /// they are added. For example, a user with ReadOnly and ListServices gets Operating
        /// System, Hardware, Disks, Windows Updates, Services, Drivers, User Profiles, in that
        /// order.
        /// </summary>
        private async Task<ITabbedResultsView> prepareWindow(string title, IList<ConfigMgrObject> computers, string smsProvider, string siteCode)
        {
            var window = _serviceProvider.WindowService.Get<ITabbedResultsView>();
            window.Title = title;
            window.Header = "System Information";
            window.Name = "System Information";
            window.SiteCode = siteCode;
            window.SmsProvider = smsProvider;

            // Awaited before any view is built, because every view's constructor takes this
            // status.
            var licenseStatus = await _licenseService.GetLicenseStatus(LicenseType.Enterprise);
            var analyticsClient = AnalyticsClient.Current;

            var isReadPermissions = await _serviceProvider.PermissionService.UserHasPermission("SystemInformation", "ReadOnly");
            if (isReadPermissions)
            {
                window.Views.Add(new OperatingSystemView(_serviceProvider, computers, smsProvider, siteCode, licenseStatus, analyticsClient));
                window.Views.Add(new HardwareView(_serviceProvider, computers, smsProvider, siteCode, licenseStatus, analyticsClient));
                window.Views.Add(new DisksView(_serviceProvider, computers, smsProvider, siteCode, licenseStatus, analyticsClient));
            }
            if (await _serviceProvider.PermissionService.UserHasPermission("InstalledSoftware", "ListSoftware"))
            {
                window.Views.Add(new ApplicationsView(_serviceProvider, computers, smsProvider, siteCode, licenseStatus, analyticsClient));
            }
            if (isReadPermissions)
            {
                window.Views.Add(new WindowsUpdatesView(_serviceProvider, computers, smsProvider, siteCode, licenseStatus, analyticsClient));
            }
            if (await _serviceProvider.PermissionService.UserHasPermission("Services", "ListServices"))
            {
                window.Views.Add(new ServicesView(_serviceProvider, computers, smsProvider, siteCode, licenseStatus, analyticsClient));
            }
            if (isReadPermissions)
            {
                window.Views.Add(new DriversView(_serviceProvider, computers, smsProvider, siteCode, licenseStatus, analyticsClient));
            }
            if (isReadPermissions)
            {
                window.Views.Add(new UserProfilesView(_serviceProvider, computers, smsProvider, siteCode, licenseStatus, analyticsClient));
            }
            if (await _serviceProvider.PermissionService.UserHasPermission("SystemInformation", "GetUserSessions"))
            {
                window.Views.Add(new UserSessionsView(_serviceProvider, computers, smsProvider, siteCode, licenseStatus, analyticsClient));
            }
            if (await _serviceProvider.PermissionService.UserHasPermission("SystemInformation", "GetAllLocalGroupMembers"))
            {
                window.Views.Add(new LocalGroupsView(_serviceProvider, computers, smsProvider, siteCode, licenseStatus, analyticsClient));
            }
            if (await _serviceProvider.PermissionService.UserHasPermission("SystemInformation", "GetBatteryInformation"))
            {
                window.Views.Add(new BatteriesView(_serviceProvider, computers, smsProvider, siteCode, licenseStatus, analyticsClient));
            }

            // Sets the promotional text and the three link targets the window displays, after all
            // tabs are in place.
            window.Tagline = "Take Control of Your App Environment";
            window.ValueStatement = "With Right Click Tools Patching, you can simplify app oversight, streamline deployments and stay in control.";
            window.LearnMoreUrl = "https://www.software-vendor.example/right-click-tools-patching/?utm_source=sysinfopatch&utm_medium=product&utm_campaign=sysinfopatch";
            window.RequestFreeTrialUrl = "https://www.software-vendor.example/request-a-quote/?utm_source=sysinfopatch&utm_medium=product&utm_campaign=sysinfopatch";
            window.RequestQuoteUrl = "https://www.software-vendor.example/enterprise?utm_source=sysinfo&utm_medium=product&utm_campaign=sysinfo";
            return window;
        }
    }
}

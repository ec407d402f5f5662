/*
 * Opens the Remote Software Center window for one or many computers. Both Execute overloads build
 * the same tabbed view through GetView and differ only in the title text. GetView asks the
 * permission service once per tab. It adds the Applications, Software Updates, Task Sequences and
 * Compliance tabs only where the user holds the matching ConfigMgrClient action permission. Every
 * tab it adds gets the same computer list, site details, license status and analytics client.
 * UserHasPermission checks those same four actions, so the plugin is offered whenever at least one
 * tab would appear.
 */
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter.Applications;
using Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter.Compliance;
using Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter.SoftwareUpdates;
using Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter.TaskSequences;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter
{
    public class RemoteSoftwareCenterPlugin : MultiDeviceBasePlugin
    {
        /// <summary>
        /// Used only in GetView, to fetch the license status that every tab receives.
        /// </summary>
        private readonly ILicenseService _licenseService;

        public override string DisplayName => "Remote Software Center";
        public string Id => "41e2a337-3b16-4849-ae3e-bd5d2d9cc8d9";

        public RemoteSoftwareCenterPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, ILicenseService licenseService) : base(serviceProvider, deviceUtilities)
        {
            _licenseService = licenseService;
        }

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            var view = await GetView(_serviceProvider, computers, siteServer, siteCode);
            view.Title = "Remote Software Center - " + computers.Count + " computers";
            view.Header = "Remote Software Center";
            await view.Show();
        }

        /// <summary>
        /// Wraps the single computer in a one-item list so it follows the same GetView path as the
        /// multi-device overload.
        /// </summary>
        public override async Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            var view = await GetView(_serviceProvider, new List<ConfigMgrObject> { computer }, siteServer, siteCode);
            view.Title = "Remote Software Center - " + computer.Name;
            view.Header = "Remote Software Center";
            await view.Show();
        }

        /// <summary>
        /// Awaits all four permission checks in turn, then returns true if any one passed. The
        /// action names match those tested in GetView, so a true result means the window will show
        /// at least one tab.
        /// </summary>
        public override async Task<bool> UserHasPermission()
        {
            var retApps = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "DeployedApplications");
            var retSWU = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "MissingSoftwareUpdates");
            var retCB = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "GetConfigurationBaselines");
            var retTS = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "GetDeployedTaskSequences");

            return retApps || retSWU || retCB || retTS;
        }

        /// <summary>
        /// smsProvider is filled from the caller's siteServer argument. The license status is
        /// fetched once here and shared by all tabs, rather than each tab asking for it separately.
        /// </summary>
        private async Task<ITabbedResultsView> GetView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string smsProvider, string siteCode)
        {
            var view = serviceProvider.WindowService.Get<ITabbedResultsView>();

            var enterpriseLicenseStatus = await _licenseService.GetLicenseStatus((LicenseType)1);

            var analytcisClient = Obvilix.Analytics.AnalyticsClient.Current;

            // Tabs appear in the order of these checks, not the order used in UserHasPermission,
            // so reordering these blocks reorders the tabs. A user with none of the four
            // permissions gets a view with no tabs.
            if (await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "DeployedApplications"))
            {
                view.Views.Add(new ApplicationsView(serviceProvider, computers, smsProvider, siteCode, enterpriseLicenseStatus, analytcisClient));
            }

            if (await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "MissingSoftwareUpdates"))
            {
                view.Views.Add(new SoftwareUpdatesView(serviceProvider, computers, smsProvider, siteCode, enterpriseLicenseStatus, analytcisClient));
            }

            if (await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "GetDeployedTaskSequences"))
            {
                view.Views.Add(new TaskSequencesView(serviceProvider, computers, smsProvider, siteCode, enterpriseLicenseStatus, analytcisClient));
            }

            if (await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "GetConfigurationBaselines"))
            {
                view.Views.Add(new ComplianceView(serviceProvider, computers, smsProvider, siteCode, enterpriseLicenseStatus, analytcisClient));
            }

            // The tagline, value statement and three link properties are set after the tabs,
            // whichever tabs were added and whatever the license status.
            view.Tagline = "Take Control of Your App Environment";
            view.ValueStatement = "With Right Click Tools Patching, you can simplify app oversight, streamline deployments and stay in control.";
            view.LearnMoreUrl = "https://www.vendor.example/right-click-tools-patching/?utm_source=rscpatch&utm_medium=product&utm_campaign=rscpatch";
            view.RequestFreeTrialUrl = "https://www.vendor.example/request-a-quote/?utm_source=rscpatch&utm_medium=product&utm_campaign=rscpatch";
            view.RequestQuoteUrl = "https://www.vendor.example/enterprise?utm_source=rsc&utm_medium=product&utm_campaign=rsc";

            return view;
        }
    }
}

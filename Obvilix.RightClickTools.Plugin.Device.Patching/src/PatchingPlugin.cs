using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Plugin.Device.Patching.AppCompliance;
using Obvilix.RightClickTools.Plugin.Device.Patching.Catalog;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugin.Device.Patching
{
    /// <summary>
    /// Patching: the RCT Patching catalog and the compliance of the site's installed programs against it.
    /// </summary>
    public class PatchingPlugin : MultiDeviceBasePlugin
    {
        private readonly ILicenseService _licenseService;

        public override string DisplayName => "Patching";
        public string Id => "0424d40f-551a-4c8c-99c5-465bc77cf0e0";

        public PatchingPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, ILicenseService licenseService) : base(serviceProvider, deviceUtilities)
        {
            _licenseService = licenseService;
        }

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            var view = await GetView(computers, siteServer, siteCode);
            view.Title = "Patching - " + computers.Count + " computers";
            view.Header = "Patching";
            await view.Show();
        }

        public override async Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            var view = await GetView(new List<ConfigMgrObject> { computer }, siteServer, siteCode);
            view.Title = "Patching - " + computer.Name;
            view.Header = "Patching";
            await view.Show();
        }

        public override async Task<bool> UserHasPermission()
        {
            var catalog = await _serviceProvider.PermissionService.UserHasPermission("AppCatalog", "GetApplications");
            var arpData = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrServer", "GetARPData");

            return catalog || arpData;
        }

        private async Task<ITabbedResultsView> GetView(IList<ConfigMgrObject> computers, string smsProvider, string siteCode)
        {
            var view = _serviceProvider.WindowService.Get<ITabbedResultsView>();

            var enterpriseLicenseStatus = await _licenseService.GetLicenseStatus(LicenseType.Enterprise);

            var analyticsClient = Obvilix.Analytics.AnalyticsClient.Current;

            var catalog = await _serviceProvider.PermissionService.UserHasPermission("AppCatalog", "GetApplications");
            if (catalog)
            {
                view.Views.Add(new CatalogView(_serviceProvider, computers, smsProvider, siteCode, enterpriseLicenseStatus, analyticsClient));
            }

            if (catalog && await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrServer", "GetARPData"))
            {
                var sharedDataService = new SharedDataService(_serviceProvider.ClientFactory, smsProvider, siteCode);
                view.Views.Add(new AppComplianceView(smsProvider, siteCode, _serviceProvider, computers, enterpriseLicenseStatus, analyticsClient, sharedDataService));
            }

            view.SmsProvider = smsProvider;
            view.SiteCode = siteCode;

            return view;
        }
    }
}

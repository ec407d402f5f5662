using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation.Boundaries;
using Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation.Cache;
using Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation.CacheDetails;
using Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation.Components;
using Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation.ExecutionHistory;
using Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation.General;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation
{
    /// <summary>
    /// Client Information: the ConfigMgr client's general data, components, cache, cache content, execution history
    /// and boundaries, one tab each, for one or more devices.
    /// </summary>
    public class ClientInformationPlugin : MultiDeviceBasePlugin
    {
        private readonly ILicenseService _licenseService;

        public override string DisplayName => "Client Information";
        public string Id => "c3929d7f-338d-4308-8491-958a8f0e6050";

        public ClientInformationPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, ILicenseService licenseService) : base(serviceProvider, deviceUtilities)
        {
            _licenseService = licenseService;
        }

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            var view = await GetView(computers, siteServer, siteCode);
            view.Title = "Client Information - " + computers.Count + " computers";
            view.Header = "Client Information";
            await view.Show();
        }

        public override async Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            var view = await GetView(new List<ConfigMgrObject> { computer }, siteServer, siteCode);
            view.Title = "Client Information - " + computer.Name;
            view.Header = "Client Information";
            await view.Show();
        }

        public override async Task<bool> UserHasPermission()
        {
            var general = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "GeneralClientInformation");
            var components = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "ClientInstalledComponents");
            var cache = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "GetClientInformationCacheData");
            var cacheDetails = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "ClientCacheInformation");
            var history = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "ClientExecutionHistory");
            var boundaries = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "Boundaries");

            return general || components || cache || cacheDetails || history || boundaries;
        }

        private async Task<ITabbedResultsView> GetView(IList<ConfigMgrObject> computers, string smsProvider, string siteCode)
        {
            var view = _serviceProvider.WindowService.Get<ITabbedResultsView>();

            var enterpriseLicenseStatus = await _licenseService.GetLicenseStatus(LicenseType.Enterprise);

            var analyticsClient = Obvilix.Analytics.AnalyticsClient.Current;

            if (await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "GeneralClientInformation"))
            {
                view.Views.Add(new GeneralView(_serviceProvider, computers, smsProvider, siteCode, enterpriseLicenseStatus, analyticsClient));
            }

            if (await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "ClientInstalledComponents"))
            {
                view.Views.Add(new ComponentsView(_serviceProvider, computers, smsProvider, siteCode, enterpriseLicenseStatus, analyticsClient));
            }

            if (await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "GetClientInformationCacheData"))
            {
                view.Views.Add(new CacheView(_serviceProvider, computers, smsProvider, siteCode, enterpriseLicenseStatus, analyticsClient));
            }

            if (await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "ClientCacheInformation"))
            {
                view.Views.Add(new CacheDetailsView(_serviceProvider, computers, smsProvider, siteCode, enterpriseLicenseStatus, analyticsClient));
            }

            if (await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "ClientExecutionHistory"))
            {
                view.Views.Add(new ExecutionHistoryView(_serviceProvider, computers, smsProvider, siteCode, enterpriseLicenseStatus, analyticsClient));
            }

            if (await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "Boundaries"))
            {
                view.Views.Add(new BoundariesView(_serviceProvider, computers, smsProvider, siteCode, enterpriseLicenseStatus, analyticsClient));
            }

            view.SmsProvider = smsProvider;
            view.SiteCode = siteCode;

            return view;
        }
    }
}

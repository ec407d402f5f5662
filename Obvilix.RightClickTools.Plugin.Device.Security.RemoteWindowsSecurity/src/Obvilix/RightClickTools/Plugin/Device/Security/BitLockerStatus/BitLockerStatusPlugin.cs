using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.BitLocker;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugin.Device.Security.BitLockerStatus
{
    /// <summary>BitLocker Status: the BitLocker tab of Remote Windows Security on its own.</summary>
    public class BitLockerStatusPlugin : MultiDeviceBasePlugin
    {
        private readonly ILicenseService _licenseService;

        public override string DisplayName => "BitLocker Status";

        public string Id => "10024b24-658c-4a5a-ae32-6ccb12805d63";

        public BitLockerStatusPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, ILicenseService licenseService) : base(serviceProvider, deviceUtilities)
        {
            _licenseService = licenseService;
        }

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            var view = await prepareWindow($"BitLocker Status - {computers.Count} computers", computers, siteServer, siteCode);
            await view.Show();
        }

        public override async Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            var view = await prepareWindow($"BitLocker Status - {computer.Name}", new List<ConfigMgrObject> { computer }, siteServer, siteCode);
            await view.Show();
        }

        private async Task<ITabbedResultsView> prepareWindow(string title, IList<ConfigMgrObject> computers, string smsProvider, string siteCode)
        {
            var view = _serviceProvider.WindowService.Get<ITabbedResultsView>();

            view.Title = title;
            view.Header = "BitLocker Status";
            view.Name = "BitLocker Status";
            view.SiteCode = siteCode;
            view.SmsProvider = smsProvider;

            var licenseStatus = await _licenseService.GetLicenseStatus(LicenseType.Enterprise);
            view.Views.Add(new BitLockerView(_serviceProvider, computers, smsProvider, siteCode, licenseStatus, AnalyticsClient.Current));

            return view;
        }

        public override Task<bool> UserHasPermission()
        {
            return _serviceProvider.PermissionService.UserHasPermission("BitLocker", "GetBitLockerStatus");
        }
    }
}

using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.BitLocker;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Plugin.Device.Security.BitLockerMultitool
{
    /// <summary>
    /// BitLocker Multitool: the devices' BitLocker volumes with their actions (suspend, resume, lock, unlock,
    /// encrypt, ...), in the tabbed results window.
    /// </summary>
    public class DeviceBitLockerMultitoolPlugin : MultiDeviceBasePlugin
    {
        private readonly ILicenseService _licenseService;

        public DeviceBitLockerMultitoolPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, ILicenseService licenseService) : base(serviceProvider, deviceUtilities)
        {
            _licenseService = licenseService;
        }

        public override string DisplayName => "BitLocker Multitool";
        public string Id => "03a937c3-5afe-4a84-9208-c43307c20a49";

        public override Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            return Execute(new List<ConfigMgrObject> { computer }, siteCode, siteServer, computer.Name);
        }

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            var view = _serviceProvider.WindowService.Get<ITabbedResultsView>();
            view.Title = $"{DisplayName} - {description}";
            view.Header = DisplayName;
            view.Name = DisplayName;
            view.SiteCode = siteCode;
            view.SmsProvider = siteServer;

            var licenseStatus = await _licenseService.GetLicenseStatus(LicenseType.Enterprise);
            view.Views.Add(new BitLockerView(_serviceProvider, computers, siteServer, siteCode, licenseStatus, AnalyticsClient.Current));

            await view.Show();
        }

        public override Task<bool> UserHasPermission()
        {
            return _serviceProvider.PermissionService.UserHasPermission("BitLocker", "GetBitLockerStatus");
        }
    }
}

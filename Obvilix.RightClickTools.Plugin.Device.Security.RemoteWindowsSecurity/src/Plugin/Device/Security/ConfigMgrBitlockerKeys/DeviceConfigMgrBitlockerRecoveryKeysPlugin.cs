using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Plugin.Device.Security.ConfigMgrBitlockerKeys
{
    /// <summary>
    /// ConfigMgr BitLocker Recovery Keys: the recovery keys ConfigMgr holds for the devices, read through the
    /// AdminService of the SMS Provider (ConfigMgrServer.GetBitLockerRecoveryKeys, once per device).
    /// </summary>
    public class DeviceConfigMgrBitlockerRecoveryKeysPlugin : MultiDeviceBasePlugin
    {
        public DeviceConfigMgrBitlockerRecoveryKeysPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities)
        {
        }

        public override string DisplayName => "ConfigMgr BitLocker Recovery Keys";
        public string Id => "1F44B09C-E040-4672-806D-A4CFFEAB1860";

        public override Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            return Execute(new List<ConfigMgrObject> { computer }, siteCode, siteServer, computer.Name);
        }

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            var parameters = computers.Select(c => new Dictionary<string, object>
            {
                { "ComputerName", c.Name },
                { "ResourceID", c.ResourceID?.ToString() },
                { "SiteCode", siteCode },
                { "SmsProvider", siteServer },
                // empty: the plug-in asks the SMS Provider's own AdminService
                { "AdminService", "" }
            }).ToList();

            var twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = $"{DisplayName} - {description}";
            twoGrid.TopLabel = DisplayName;
            twoGrid.MiddleLabel = description;
            twoGrid.ConfigMgrObjects = computers;
            twoGrid.SmsProvider = siteServer;
            twoGrid.SiteCode = siteCode;
            await twoGrid.Show();
            twoGrid.RunAction("ConfigMgrServer", "GetBitLockerRecoveryKeys", parameters);
        }

        public override Task<bool> UserHasPermission()
        {
            return _serviceProvider.PermissionService.UserHasPermission("ConfigMgrServer", "GetBitLockerRecoveryKeys");
        }
    }
}

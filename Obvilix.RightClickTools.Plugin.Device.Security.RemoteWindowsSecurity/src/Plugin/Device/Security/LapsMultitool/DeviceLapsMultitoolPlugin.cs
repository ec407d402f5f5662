using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Plugin.Device.Security.LapsMultitool
{
    /// <summary>
    /// LAPS Multitool: the LAPS account, password and expiry that AD holds for each device
    /// (ActiveDirectory.GetADComputerWithLAPSData), in the results window.
    /// </summary>
    public class DeviceLapsMultitoolPlugin : MultiDeviceBasePlugin
    {
        public DeviceLapsMultitoolPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities)
        {
        }

        public override string DisplayName => "LAPS Multitool";
        public string Id => "ebd19077-6aa7-4034-9f13-451049f1b338";

        public override Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            return Execute(new List<ConfigMgrObject> { computer }, siteCode, siteServer, computer.Name);
        }

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            var parameters = computers.Select(c => new Dictionary<string, object>
            {
                { "ComputerName", c.Name },
                { "Domain", c.Domain }
            }).ToList();

            var twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = $"{DisplayName} - {description}";
            twoGrid.TopLabel = DisplayName;
            twoGrid.MiddleLabel = description;
            twoGrid.ConfigMgrObjects = computers;
            twoGrid.SmsProvider = siteServer;
            twoGrid.SiteCode = siteCode;
            await twoGrid.Show();
            twoGrid.RunAction("ActiveDirectory", "GetADComputerWithLAPSData", parameters);
        }

        public override Task<bool> UserHasPermission()
        {
            return _serviceProvider.PermissionService.UserHasPermission("ActiveDirectory", "GetADComputerWithLAPSData");
        }
    }
}

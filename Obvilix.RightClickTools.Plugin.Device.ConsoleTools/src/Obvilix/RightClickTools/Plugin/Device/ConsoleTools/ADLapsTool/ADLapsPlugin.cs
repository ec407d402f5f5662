using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common;
using Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.ADLapsTool
{
    /// <summary>
    /// Shows the LAPS local administrator account, password and expiry stored in AD for the selected devices
    /// (ActiveDirectory.GetADComputerWithLAPSData).
    /// </summary>
    public class ADLapsPlugin : SingleDeviceBasePlugin
    {
        public ADLapsPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities)
            : base(serviceProvider, deviceUtilities)
        {
        }

        public override string DisplayName => "AD LAPS";
        public string Id => "6a825357-ace1-4ca1-aa98-43e3da89e3d5";

        public override Task<bool> UserHasPermission()
        {
            return _serviceProvider.PermissionService.UserHasPermission("ActiveDirectory", "GetADComputerWithLAPSData");
        }

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer)
        {
            var window = new ResultsGridWindow(computers.Count == 1 ? $"{DisplayName} - {computers[0].Name}" : $"{DisplayName} - {computers.Count} computers");
            window.Show();

            var errors = new List<string>();
            var adComputers = await _serviceProvider.ClientFactory.CreateClient().RunActionWithMultipleResults<ADComputer>("ActiveDirectory", "GetADComputerWithLAPSData",
                computers.Select(c => new Dictionary<string, object>
                {
                    { "ComputerName", c.Name },
                    { "Domain", c.Domain }
                }).ToList(),
                errorAction: failure => errors.Add(failure.ErrorMessage));

            var rows = adComputers.Where(c => c != null).Select(c => new
            {
                Computer = c.ComputerName,
                UserName = c.LAPSUserName,
                Password = c.LAPSPassword,
                Expiration = c.LAPSPasswordExpiration
            }).ToList();

            window.ShowResults(rows, errors.Count > 0 ? string.Join(Environment.NewLine, errors) : $"{rows.Count} computer(s)");
        }
    }
}

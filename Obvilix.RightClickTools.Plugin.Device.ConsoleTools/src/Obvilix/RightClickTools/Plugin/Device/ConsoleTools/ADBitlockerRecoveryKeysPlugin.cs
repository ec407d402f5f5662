using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common;
using Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools
{
    /// <summary>
    /// Shows the BitLocker recovery passwords stored in AD for the selected devices (ActiveDirectory.GetBitLockerRecoveryData).
    /// </summary>
    public class ADBitlockerRecoveryKeysPlugin : SingleDeviceBasePlugin
    {
        public ADBitlockerRecoveryKeysPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities)
            : base(serviceProvider, deviceUtilities)
        {
        }

        public override string DisplayName => "AD BitLocker Recovery Keys";
        public string Id => "b6cbf9b8-66ca-40d9-a735-1c34aa90203e";

        public override Task<bool> UserHasPermission()
        {
            return _serviceProvider.PermissionService.UserHasPermission("ActiveDirectory", "GetBitLockerRecoveryData");
        }

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer)
        {
            var window = new ResultsGridWindow(computers.Count == 1 ? $"{DisplayName} - {computers[0].Name}" : $"{DisplayName} - {computers.Count} computers");
            window.Show();

            var errors = new List<string>();
            var keys = await _serviceProvider.ClientFactory.CreateClient().RunActionWithMultipleResults<ADBitLockerRecoveryData>("ActiveDirectory", "GetBitLockerRecoveryData",
                computers.Select(c => new Dictionary<string, object>
                {
                    { "ComputerName", c.Name },
                    { "Domain", c.Domain },
                    { "SamAccountName", c.Name + "$" }
                }).ToList(),
                errorAction: failure => errors.Add(failure.ErrorMessage));

            var rows = keys.Select(k => new
            {
                Computer = k.SamAccountName?.TrimEnd('$'),
                k.Domain,
                KeyId = k.BitLockerGUID,
                RecoveryPassword = k.BitLockerRecoveryPassword,
                Created = k.DateCreated,
                Changed = k.DateChanged
            }).ToList();

            window.ShowResults(rows, errors.Count > 0 ? string.Join(Environment.NewLine, errors) : $"{rows.Count} recovery key(s)");
        }
    }
}

using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.Core.Plugins.Base.Dto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Device.Security.MBAMBitLockerRecoveryKeys
{
    /// <summary>
    /// MBAM BitLocker Recovery Keys: the recovery keys MBAM holds for the devices (MBAM.GetRecoveryKeysForDevice),
    /// read through the MBAM service connection set up on the Obvilix server.
    /// </summary>
    public class MBAMBitLockerRecoveryKeysPlugin : MultiDeviceBasePlugin
    {
        public MBAMBitLockerRecoveryKeysPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities)
        {
        }

        public override string DisplayName => "MBAM BitLocker Recovery Keys";
        public string Id => "445303a5-d4f1-40f1-a7e2-17f750f2177a";

        public override Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            return Execute(new List<ConfigMgrObject> { computer }, siteCode, siteServer, computer.Name);
        }

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            var connections = await _serviceProvider.ClientFactory.CreateClient().RunAction("Administration", "ListMbamServiceConnections");
            var connection = connections.Where(r => r?.Result != null && r.Result.IsSuccessful)
                .Select(r => r.Result.Result)
                .OfType<MbamServiceConnectionDto>()
                .FirstOrDefault();
            if (connection == null)
            {
                MessageBox.Show("No MBAM service connection is set up on the Obvilix server.", DisplayName, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            var parameters = computers.Select(c => new Dictionary<string, object>
            {
                { "ComputerName", c.Name },
                // MBAM logs why a key was read
                { "Reason", $"{DisplayName} requested by {Environment.UserDomainName}\\{Environment.UserName}" },
                { "MbamAdministrationUri", connection.AdministrationServiceUri },
                { "SqlServer", connection.SqlServer },
                { "MbamRecoveryAndHardwareDatabase", connection.RecoveryAndHardwareDatabase }
            }).ToList();

            var twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = $"{DisplayName} - {description}";
            twoGrid.TopLabel = DisplayName;
            twoGrid.MiddleLabel = description;
            twoGrid.ConfigMgrObjects = computers;
            twoGrid.SmsProvider = siteServer;
            twoGrid.SiteCode = siteCode;
            await twoGrid.Show();
            twoGrid.RunAction("MBAM", "GetRecoveryKeysForDevice", parameters);
        }

        public override Task<bool> UserHasPermission()
        {
            return _serviceProvider.PermissionService.UserHasPermission("MBAM", "GetRecoveryKeysForDevice");
        }
    }
}

using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugin.Device.Security.SetLAPSPasswordExpiration
{
    /// <summary>
    /// Set LAPS Expiration: asks for a date and sets the LAPS password expiration of the devices' AD computer
    /// objects (ActiveDirectory.SetLapsPasswordExpiration, once per domain).
    /// </summary>
    public class SetLapsPasswordExpiration : MultiDeviceBasePlugin
    {
        public SetLapsPasswordExpiration(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities)
        {
        }

        public override string DisplayName => "Set LAPS Expiration";

        public string Id => "6225d865-fc16-4803-8678-cba55220446b";

        public override Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            return Execute(new List<ConfigMgrObject> { computer }, siteCode, siteServer, computer.Name);
        }

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            var dialog = new SetLapsPasswordExpirationWindow();
            if (dialog.ShowDialog() != true)
            {
                return;
            }

            var expiration = dialog.ExpirationDate.SelectedDate.Value;
            var parameters = computers
                .GroupBy(c => c.Domain ?? "")
                .Select(g => new Dictionary<string, object>
                {
                    { "Domain", g.Key },
                    { "ComputerNames", g.Select(c => c.Name).ToList() },
                    { "LAPSPasswordExpiration", expiration }
                })
                .ToList();

            var twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = $"{DisplayName} - {description}";
            twoGrid.TopLabel = $"Setting the LAPS password expiration to {expiration:d} for {computers.Count} devices";
            twoGrid.MiddleLabel = "";
            twoGrid.SmsProvider = siteServer;
            twoGrid.SiteCode = siteCode;
            await twoGrid.Show();
            twoGrid.RunAction("ActiveDirectory", "SetLapsPasswordExpiration", parameters);
        }

        public override Task<bool> UserHasPermission()
        {
            return _serviceProvider.PermissionService.UserHasPermission("ActiveDirectory", "SetLapsPasswordExpiration");
        }
    }
}

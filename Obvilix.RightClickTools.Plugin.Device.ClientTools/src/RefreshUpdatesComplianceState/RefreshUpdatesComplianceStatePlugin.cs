using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.RightClickTools.ConsoleExtension.Client;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RefreshUpdatesComplianceState
{
    /// <summary>
    /// Has the ConfigMgr client resend its software update compliance state.
    /// </summary>
    public class RefreshUpdatesComplianceStatePlugin : MultiDeviceBasePlugin
    {
        public string Id => "d7cf80c9-6cd7-415d-a970-14bda48ba529";

        public override string DisplayName => "Refresh Updates Compliance State";

        public RefreshUpdatesComplianceStatePlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities)
        {
        }

        public override Task<bool> UserHasPermission()
        {
            return _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "RefreshUpdatesComplianceState");
        }

        public async override Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            try
            {
                await _serviceProvider.ClientFactory.CreateClient().RefreshUpdatesComplianceState(new ConsoleExtension.Client.Device { ComputerName = computer.Name, IPAddress = computer.IpAddress });
                MessageBox.Show($"Refreshed the software updates compliance state on {computer.Name}.", DisplayName);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, DisplayName, MessageBoxButton.OK, MessageBoxImage.Error);
            }

            _serviceProvider.PluginExecutor.Shutdown();
        }

        public async override Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            var window = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            window.Title = $"{DisplayName} - {description}";
            window.TopLabel = DisplayName;
            window.MiddleLabel = description;
            window.ConfigMgrObjects = computers;
            window.SiteCode = siteCode;
            window.SmsProvider = siteServer;
            List<Dictionary<string, object>> args = new List<Dictionary<string, object>>();
            foreach (var computer in computers)
            {
                args.Add(new Dictionary<string, object>() { { "ComputerName", computer.Name }, { "IPAddress", computer.IpAddress } });
            }
            await window.Show();

            var r = MessageBox.Show("Are you sure you want to refresh the software updates compliance state?", "Are you sure?", MessageBoxButton.YesNo);

            if (r == MessageBoxResult.No)
            {
                window.Close();
                return;
            }

            window.RunAction("ConfigMgrClient", "RefreshUpdatesComplianceState", args);
        }
    }
}

/*
 * Provides a right-click plugin that pings devices through the Network/PingComputer action, the
 * same action it names in its permission check. For several devices it builds one parameter set
 * per device and passes them all to a shared two-grid results window. For a single device it opens
 * the continuous ping window driven by Device_Ping_ViewModel.
 */
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Obvilix.RightClickTools.Plugin.Device.Ping
{
    public class PingPlugin : MultiDeviceBasePlugin
    {
        private readonly IPluginServiceProvider<PingPlugin> _pluginServiceProvider;
        private readonly ILogger<Device_Ping_ViewModel> _logger;
        public PingPlugin(IPluginServiceProvider<PingPlugin> pluginServiceProvider, IDeviceUtilities deviceUtilities, ILogger<Device_Ping_ViewModel> logger)
                : base(pluginServiceProvider, deviceUtilities)
        {
            _pluginServiceProvider = pluginServiceProvider;
            _logger = logger;
        }

        public override string DisplayName => "Ping System(s)";
        public string Id => "96a11adb-0323-446f-99aa-d214f6bf554f";

        public override Task<bool> UserHasPermission()
        {
            return _pluginServiceProvider.PermissionService.UserHasPermission("Network",
                                                                              "PingComputer");
        }

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            // Create Parameters
            List<Dictionary<string, object>> parameters = new List<Dictionary<string, object>>();

            // One dictionary per selected device, in the order given, using the same ComputerName
            // and IPAddress keys that the single-device view model sends.
            foreach (var o in computers)
            {
                parameters.Add(new Dictionary<string, object>()
                {
                    { "ComputerName", o.Name },
                    { "IPAddress", o.IpAddress }
                });
            }
            // The results window is configured and shown before the action starts, and it receives
            // the selected objects alongside the parameters.
            var twoGrid = _pluginServiceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = $"{DisplayName} - {description}";
            twoGrid.TopLabel = DisplayName;
            twoGrid.MiddleLabel = description;
            twoGrid.SmsProvider = siteServer;
            twoGrid.SiteCode = siteCode;
            twoGrid.ConfigMgrObjects = computers;
            await twoGrid.Show();

            twoGrid.RunAction("Network", "PingComputer", parameters);
        }

        public override Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            // Each single-device ping gets a new view model and a client from the factory; the
            // method returns at once while the window and its thread keep running.
            Device_Ping_ViewModel viewModel = new Device_Ping_ViewModel(_pluginServiceProvider.ClientFactory.CreateClient(), _logger);
            viewModel.pingTool(computer.Name, computer.IpAddress);

            return Task.CompletedTask;
        }
    }
}

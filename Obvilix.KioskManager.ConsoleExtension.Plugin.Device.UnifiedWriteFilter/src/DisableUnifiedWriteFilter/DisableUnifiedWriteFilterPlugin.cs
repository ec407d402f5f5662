/*
 * Runs the disable action on one or many devices through a shared results window. The list
 * overload turns each device into a parameter dictionary, opens and configures the two-grid
 * window, asks for confirmation, then either shuts down the plugin executor or starts the action
 * with the collected parameters. The single-device overload wraps the device in a list and reuses
 * that path.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter.DisableUnifiedWriteFilter
{
    public class DisableUnifiedWriteFilterPlugin : MultiDeviceBasePlugin
    {
        public override string DisplayName => "Disable Unified Write Filter";
        public string Id => "f2cdb384-a759-456e-ae83-18abbbdf0726";

        public DisableUnifiedWriteFilterPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities)
        {
        }

        public override Task<bool> UserHasPermission()
            => _serviceProvider.PermissionService.UserHasPermission("UnifiedWriteFilter", "DisableUnifiedWriteFilter");

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            // One dictionary per computer, in list order, each carrying ComputerName and IPAddress
            // as the keys the action receives.
            var parameters = new List<Dictionary<string, object>>();
            foreach (var computer in computers)
            {
                parameters.Add(new Dictionary<string, object>
                {
                    {"ComputerName", computer.Name},
                    {"IPAddress", computer.IpAddress}
                });
            }

            var window = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            window.ConfigMgrObjects = computers;
            window.Title = DisplayName + " - " + description;
            window.TopLabel = DisplayName;
            window.MiddleLabel = description;
            window.SmsProvider = siteServer;
            window.SiteCode = siteCode;
            await window.Show();

            // Zero or one device uses the name, with an empty string for an empty list; two or
            // more give a count, so 3 devices yield "3 devices".
            var label = computers.Count <= 1 ? computers.FirstOrDefault()?.Name ?? "" : $"{computers.Count} devices";

            if (MessageBox.Show($"Are you sure you want to disable the Unified Write Filter on {label}?", "Are you sure?", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
            {
                // Declining stops the plugin executor after the results window has already been
                // shown, and no action runs.
                _serviceProvider.PluginExecutor.Shutdown();
                return;
            }

            window.RunAction("UnifiedWriteFilter", "DisableUnifiedWriteFilter", parameters);
        }

        public override async Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            // The device name doubles as the description, so it appears in the title and the
            // middle label.
            await Execute(new List<ConfigMgrObject> { computer }, siteCode, siteServer, computer.Name);
        }
    }
}

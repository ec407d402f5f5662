/*
 * Runs the install action on devices and shows its progress in a two-grid results window. Both
 * overloads follow the same order: build one ComputerName and IPAddress dictionary per device,
 * configure and show the window, ask for a yes or no confirmation, then either shut down the
 * plugin executor or start the action. The single-device overload repeats these steps inline
 * rather than delegating, so its title, label and prompt use the device name instead of a count.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter.InstallUnifiedWriteFilter
{
    public class InstallUnifiedWriteFilterPlugin : MultiDeviceBasePlugin
    {
        public override string DisplayName => "Install Unified Write Filter";
        public string Id => "06dc0025-b24a-43cb-9ead-10a27e0b30cc";

        public InstallUnifiedWriteFilterPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities)
        {
        }

        public override Task<bool> UserHasPermission()
            => _serviceProvider.PermissionService.UserHasPermission("UnifiedWriteFilter", "InstallUnifiedWriteFilter");

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            // Parameters line up with the computers list by position, one dictionary each.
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
            // The window is shown before the prompt, so it stays visible even if the user
            // declines.
            await window.Show();

            // The prompt reports only the size of the list, so two devices read "2 devices".
            if (MessageBox.Show("Are you sure you want to install the Unified Write Filter feature on " + computers.Count + " devices?", "Are you sure?", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
            {
                // Any answer other than Yes shuts down the plugin executor and returns without
                // starting the action.
                _serviceProvider.PluginExecutor.Shutdown();
                return;
            }

            window.RunAction("UnifiedWriteFilter", "InstallUnifiedWriteFilter", parameters);
        }

        public override async Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            // A single-entry list in the same shape the list overload builds, so the action
            // receives one dictionary.
            var parameters = new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    {"ComputerName", computer.Name},
                    {"IPAddress", computer.IpAddress}
                }
            };

            var window = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            window.ConfigMgrObjects = new List<ConfigMgrObject>
            {
                computer
            };
            window.Title = DisplayName + " - " + computer.Name;
            window.TopLabel = DisplayName;
            window.MiddleLabel = computer.Name;
            window.SmsProvider = siteServer;
            window.SiteCode = siteCode;
            await window.Show();

            if (MessageBox.Show("Are you sure you want to install the Unified Write Filter feature on " + computer.Name + "?", "Are you sure?", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
            {
                _serviceProvider.PluginExecutor.Shutdown();
                return;
            }

            window.RunAction("UnifiedWriteFilter", "InstallUnifiedWriteFilter", parameters);
        }
    }
}

/*
 * Stops ConfigMgr client activities on one device directly, or on several devices through a shared
 * results window. The single-device path confirms, calls CancelClientActivities through a new
 * client, reports the outcome in a message box and shuts the plugin executor down on each exit.
 * The multi-device path fills and shows a two-grid results window, confirms, and hands one
 * name-and-IP dictionary per device to the window's RunAction.
 */
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.RightClickTools.ConsoleExtension.Client;
using System;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.Core.ConsoleExtension.Shared;
using System.Collections.Generic;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.StopClientActivities
{
    public class StopClientActivitiesPlugin : MultiDeviceBasePlugin
    {
        public StopClientActivitiesPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities)
        {
        }

        public string Id => "9fbe1f6d-111a-4d3a-90ef-718ad738b7a8";

        public override string DisplayName => "Stop ConfigMgr Client Activities";

        /// <summary>
        /// Permission is checked against the StopClientActivities action under ConfigMgrClient.
        /// </summary>
        public override Task<bool> UserHasPermission() { return _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "StopClientActivities"); }

        public override async Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            // Only an explicit No cancels, and the executor is shut down before returning.
            if (System.Windows.MessageBox.Show("Are you sure you want to stop the ConfigMgr client on " + computer.Name + "?", "Are you sure?", MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                _serviceProvider.PluginExecutor.Shutdown();
                return;
            }
            IObvilixClient obvilixClient = _serviceProvider.ClientFactory.CreateClient();
            try
            {
                // The device is identified by name and IP address; the success message appears
                // only if this call completes without throwing.
                await obvilixClient.CancelClientActivities(new ConsoleExtension.Client.Device
                {
                    ComputerName = computer.Name,
                    IPAddress = computer.IpAddress
                });
                System.Windows.MessageBox.Show("Successfully stopped ConfigMgr client activites on " + computer.Name);
            }
            catch (Exception e)
            {
                // Errors are shown, and the executor is shut down here as well, since this branch
                // returns before the final shutdown.
                System.Windows.MessageBox.Show(e.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                _serviceProvider.PluginExecutor.Shutdown();
                return;
            }
            _serviceProvider.PluginExecutor.Shutdown();
        }

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            // The window gets its labels, devices and site settings before it is shown.
            var window = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            window.Title = DisplayName + " - " + description;
            window.TopLabel = DisplayName;
            window.MiddleLabel = description;
            window.ConfigMgrObjects = computers;
            window.SiteCode = siteCode;
            window.SmsProvider = siteServer;
            // One dictionary per device, carrying its name and IP address, forms the action input.
            var list = new List<Dictionary<string, object>>();
            foreach (var device in computers)
            {
                var dic = new Dictionary<string, object>
                {
                    { "ComputerName", device.Name },
                    { "IPAddress", device.IpAddress }
                };
                list.Add(dic);
            }
            // The window opens before the confirmation; declining closes it and shuts the executor
            // down.
            await window.Show();
            if (MessageBox.Show("Are you sure you want to stop the ConfigMgr client on " + computers.Count + " devices?", "Are you sure?", MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                window.Close();
                _serviceProvider.PluginExecutor.Shutdown();
                return;
            }
            // Hands the device list to the window under the ConfigMgrClient StopClientActivities
            // action; Execute ends right after this call.
            window.RunAction("ConfigMgrClient", "StopClientActivities",list);
        }
    }
}

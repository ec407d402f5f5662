/*
 * Uninstalls the ConfigMgr client from one device directly, or from several devices through a
 * shared results window. The single-device path confirms, calls UninstallConfigMgrClient through a
 * new client, reports success or failure in a message box and then shuts the plugin executor down.
 * The multi-device path fills and shows a two-grid results window, confirms, and passes one
 * name-and-IP dictionary per device to the window's RunAction.
 */
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.RightClickTools.ConsoleExtension.Client;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.UninstallClient
{
    public class UninstallClientPlugin : MultiDeviceBasePlugin
    {
        public UninstallClientPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities)
        {
        }

        public string Id => "71443a0c-1822-49ec-b01c-73953a13a5eb";

        public override string DisplayName => "Uninstall SCCM Client";

        /// <summary>
        /// Permission is checked against the UninstallConfigMgrClient action under ConfigMgrClient.
        /// </summary>
        public override Task<bool> UserHasPermission() { return _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "UninstallConfigMgrClient"); }

        public override async Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            // Declining shuts the executor down without calling the client.
            if (System.Windows.MessageBox.Show("Are you sure you want to uninstall the client on " + computer.Name + "?", "Are you sure?", MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                _serviceProvider.PluginExecutor.Shutdown();
                return;
            }
            IObvilixClient obvilixClient = _serviceProvider.ClientFactory.CreateClient();
            try
            {
                // Starts the uninstall for the device by name and IP; the success text says the
                // uninstall was started, not that it finished.
                await obvilixClient.UninstallConfigMgrClient(new ConsoleExtension.Client.Device
                {
                    ComputerName = computer.Name,
                    IPAddress = computer.IpAddress
                });
                System.Windows.MessageBox.Show("Successfully started the client uninstall on " + computer.Name + "!", "Successful!", MessageBoxButton.OK);
            }
            catch (Exception e)
            {
                // Failures are reported with the device name and the exception text, and the
                // method falls through to the shutdown below.
                MessageBox.Show("Error, was not able to start the uninstall of the client on " + computer.Name + "!  Error message: " + Environment.NewLine + e.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            // Reached after both success and failure, so the executor is shut down once on either
            // path.
            _serviceProvider.PluginExecutor.Shutdown();
        }
        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            var window = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            window.Title = DisplayName + " - " + description;
            window.TopLabel = DisplayName;
            window.MiddleLabel = description;
            window.SmsProvider = siteServer;
            window.SiteCode = siteCode;
            window.ConfigMgrObjects = computers;
            // The action input is one name-and-IP dictionary per selected device.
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
            // The window is shown first; a No closes it and returns without running the action.
            await window.Show();
            if (MessageBox.Show("Are you sure you want to uninstall the client on " + computers.Count + " devices?", "Are you sure?", MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                window.Close();
                return;
            }
            else
            {
                // Sends the list to the window under the ConfigMgrClient UninstallConfigMgrClient
                // action.
                window.RunAction("ConfigMgrClient", "UninstallConfigMgrClient", list);
            }
        }
    }
}

/*
 * Runs a client health check on one or several devices. For a single device it calls the client
 * check directly and then shuts the plugin executor down. For several devices it fills a two-grid
 * results window with the devices and site details and builds one argument set per computer. It
 * shows the window, asks the user to confirm, and only then hands the arguments to the window's
 * action under the same category and action names used for the permission check.
 */
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.RightClickTools.ConsoleExtension.Client;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RunClientCheck
{
    public class RunClientCheckPlugin : MultiDeviceBasePlugin
    {
        public string Id => "296a8de6-1c61-44ef-8144-68eb1b65ad4b";

        public override string DisplayName => "Run Client Check";

        public RunClientCheckPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities)
        {
        }

        public override Task<bool> UserHasPermission()
        {
            return _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "RunCcmEval");
        }

        /// <summary>
        /// This path has no confirmation prompt and no results window; the executor is shut down
        /// once the check's task completes.
        /// </summary>
        public async override Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            var plugin = new Device_RunClientCheck();
            await plugin.RunClientCheck(computer.Name, computer.IpAddress, _serviceProvider.ClientFactory);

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
            // Each entry carries the "ComputerName" and "IPAddress" keys that are passed to
            // RunAction, one entry per selected computer, in list order.
            List<Dictionary<string, object>> args = new List<Dictionary<string, object>>();
            foreach (var computer in computers)
            {
                args.Add(new Dictionary<string, object>() { { "ComputerName", computer.Name }, { "IPAddress", computer.IpAddress } });
            }
            // The window is shown before the confirmation prompt, so declining must close it
            // explicitly.
            await window.Show();

            var r = MessageBox.Show("Are you sure you want run a client check?", "Are you sure?", MessageBoxButton.YesNo);

            // With YesNo buttons the result is either Yes or No, so any other outcome falls
            // through to running the action.
            if (r == MessageBoxResult.No)
            {
                window.Close();
                return;
            }

            // The results window receives the "ConfigMgrClient"/"RunCcmEval" pair, the same pair
            // that UserHasPermission checks.
            window.RunAction("ConfigMgrClient", "RunCcmEval", args);
        }
    }
}

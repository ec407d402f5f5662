/*
 * Test plugin that opens the two-grid results window and asks it to read one registry value from
 * each device. With several devices, or none, it sets the window's title, site code, SMS provider
 * and device list. It then queues a Registry/GetValue action with one parameter dictionary per
 * device and shows the window. With a single device it also sets upgrade banner text and a link.
 * When that device is null it asks for the devices in the site scope instead. The registry key and
 * value name come from ObvilixConsoleExtensionRegistry.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;

namespace Obvilix.Core.ConsoleExtension.Plugin.Testing
{
    internal class TwoGridTestPlugin : MultiDeviceBasePlugin
    {
        private readonly IPluginServiceProvider<TwoGridTestPlugin> _pluginServiceProvider;

        public TwoGridTestPlugin(IPluginServiceProvider<TwoGridTestPlugin> pluginServiceProvider, IDeviceUtilities deviceUtilities) : base(pluginServiceProvider, deviceUtilities)
        {
            _pluginServiceProvider = pluginServiceProvider;
        }

        public override string DisplayName => "Two Grid Test";

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            var window = _pluginServiceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            // An empty selection becomes three entries named after the local machine, so the grid
            // has rows to fill.
            if (computers.Count == 0)
            {
                computers = new List<ConfigMgrObject>
                {
                    new ConfigMgrObject
                    {
                        Name = Environment.MachineName,
                    },
                    new ConfigMgrObject
                    {
                        Name = Environment.MachineName,
                    },
                    new ConfigMgrObject
                    {
                        Name = Environment.MachineName,
                    }
                };
            }

            window.Title = "Test";
            window.SiteCode = siteCode;
            window.SmsProvider = siteServer;
            window.ConfigMgrObjects = computers;

            var parameterCollection = new List<Dictionary<string, object>>();

            // One dictionary per computer with the same key and value name, e.g. the three filler
            // entries give three identical dictionaries.
            foreach (var computer in computers)
            {
                parameterCollection.Add(new Dictionary<string, object>
                {
                    {"ComputerName", computer.Name},
                    {"SubKey", ObvilixConsoleExtensionRegistry.GetKey()},
                    {"ValueName", ObvilixConsoleExtensionRegistry.GetValue()},
                });
            }

            // The action is queued on the window before it is shown and awaited.
            window.RunAction("Registry", "GetValue", parameterCollection);

            await window.Show();
        }

        public override async Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            var window = _pluginServiceProvider.WindowService.Get<ITwoGridResultsDeviceView>();

            window.PreLinkBannerText = "Unlock more features by";
            window.UpgradeToEnterpriseUrl = "https://www.product-vendor.example/enterprise?utm_source=twogridv2&utm_medium=product&utm_campaign=twogridv2";
            window.Title = "Test";
            window.SiteCode = siteCode;
            window.SmsProvider = siteServer;
            // The list holds exactly one entry, which is null when no computer was passed.
            window.ConfigMgrObjects = new List<ConfigMgrObject> { computer};

            // A null computer switches to listing the site's devices, passing only the provider
            // and site code as parameters.
            if (computer == null)
            {
                var computerCollection = new List<Dictionary<string, object>>
                {
                    new Dictionary<string, object>
                    {
                        {"SmsProvider", siteServer},
                        {"SiteCode", siteCode},
                    }
                };
                window.RunAction("ConfigMgrServer", "GetDevicesInSiteScope", computerCollection);
                await window.Show();
            }
            else
            {
                // Same single-dictionary shape as one entry of the list overload's registry
                // request.
                var parameterCollection = new List<Dictionary<string, object>>();
                parameterCollection.Add(new Dictionary<string, object>
                {
                    {"ComputerName", computer.Name},
                    {"SubKey", ObvilixConsoleExtensionRegistry.GetKey()},
                    {"ValueName", ObvilixConsoleExtensionRegistry.GetValue()},
                });
                window.RunAction("Registry", "GetValue", parameterCollection);
                await window.Show();
            }
        }

        /// <summary>
        /// No permission gating for this test plugin.
        /// </summary>
        public override Task<bool> UserHasPermission()
        {
            return Task.FromResult(true);
        }
    }
}

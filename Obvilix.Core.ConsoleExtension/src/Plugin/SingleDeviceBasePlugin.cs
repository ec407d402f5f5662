/*
 * Base for plugins that act on devices one by one; it turns the input dictionaries into a
 * ConfigMgrObject list and passes that list to the subclass's overload. When more than one device
 * is selected, the user must confirm in a WPF yes/no message box. Answering No shuts down the
 * plugin executor and nothing runs. Dictionaries without a ComputerName are dropped, so the list
 * can be shorter than the input, or empty.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.Core.ConsoleExtension.Plugin
{
    public abstract class SingleDeviceBasePlugin : DeviceBasePlugin
    {
        private readonly IPluginServiceProvider _pluginSettingProvider;

        public SingleDeviceBasePlugin(IPluginServiceProvider pluginServiceProvider, IDeviceUtilities deviceUtilities)
            : base(pluginServiceProvider, deviceUtilities)
        {
            _pluginSettingProvider = pluginServiceProvider;
        }

        public override async Task Execute(InputParameters parameters)
        {
            // A single device runs without a prompt; e.g. 3 selected devices ask "...run this
            // command on 3 computers?".
            if (parameters.Parameters.Count > 1)
            {
                var res = MessageBox.Show("Are you sure you want to run this command on " + parameters.Parameters.Count + " computers?", "Are you sure?", MessageBoxButton.YesNo);
                if (res == MessageBoxResult.No)
                {
                    // Declining stops the executor before returning, so the subclass Execute is
                    // not called.
                    _pluginSettingProvider.PluginExecutor.Shutdown();
                    return;
                }
            }

            var computers = new List<ConfigMgrObject>();
            foreach (IDictionary<string, object> parameter in parameters.Parameters)
            {
                var computerName = parameter.TryGetValue("ComputerName", out var value) ? (string)value : null;
                var ipAddress = parameter.TryGetValue("IPAddress", out var value1) ? (string)value1 : null;
                var resourceId = parameter.TryGetValue("ResourceID", out var value2) ? (uint?)value2 : null;
                // Entries with a missing or empty name are skipped, e.g. 3 inputs with 2 named
                // give a list of 2.
                if (!string.IsNullOrEmpty(computerName))
                {
                    computers.Add(new ConfigMgrObject
                    {
                        Name = computerName,
                        IpAddress = ipAddress,
                        ResourceID = resourceId,
                        Parameters = parameter
                    });
                }
            }

            await Execute(computers, parameters.SiteCode, parameters.SiteServer);
        }

        public abstract Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer);

        /// <summary>
        /// Same lookup as in Execute: null when ResourceID is absent, and the value must be a uint
        /// when present.
        /// </summary>
        public uint? GetResourceId(IDictionary<string, object> parameters)
        {
            return parameters.TryGetValue("ResourceID", out var value) ? (uint?)value : null;
        }
    }
}

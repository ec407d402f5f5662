/*
 * Base for plugins that handle one or many devices, turning raw input dictionaries into
 * ConfigMgrObject values. Execute(InputParameters) calls the single-device overload when exactly
 * one dictionary arrives and the list overload otherwise, so subclasses implement both. Each
 * object takes ComputerName, IPAddress and ResourceID from its dictionary when present and keeps
 * the whole dictionary as Parameters. The list path also passes a description, using a fixed label
 * when none is given.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Services.Settings;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.Core.ConsoleExtension.Plugin
{
    public abstract class MultiDeviceBasePlugin : DeviceBasePlugin
    {
        private readonly ISettingProvider _settingProvider;

        public MultiDeviceBasePlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities)
            : base(serviceProvider, deviceUtilities)
        {
            _settingProvider = ( serviceProvider ).SettingProvider;
        }

        public override async Task Execute(InputParameters parameters)
        {
            // Exactly one dictionary takes the single-computer path; zero or several take the list
            // path, so empty input reaches the list overload with no computers.
            if (parameters.Parameters.Count == 1)
            {
                // Absent keys give null; a present key must already hold a string, or a uint for
                // ResourceID, because the casts are direct.
                string computerName = parameters.Parameters[0].TryGetValue("ComputerName", out var value) ? (string)value : null;
                string ipAddress = parameters.Parameters[0].TryGetValue("IPAddress", out var value1) ? (string)value1 : null;
                uint? resourceId = parameters.Parameters[0].TryGetValue("ResourceID", out var value2) ? (uint?)value2 : null;

                await Execute(new ConfigMgrObject
                {
                    Name = computerName,
                    ResourceID = resourceId,
                    IpAddress = ipAddress,
                    Parameters = parameters.Parameters[0]
                }, parameters.SiteCode, parameters.SiteServer);
            }
            else
            {
                List<ConfigMgrObject> computers = new List<ConfigMgrObject>();
                foreach (IDictionary<string, object> parameter in parameters.Parameters)
                {
                    string computerName = parameter.TryGetValue("ComputerName", out var value) ? (string)value : null;
                    string ipAddress = parameter.TryGetValue("IPAddress", out var value1) ? (string)value1 : null;
                    uint? resourceId = parameter.TryGetValue("ResourceID", out var value2) ? (uint?)value2 : null;
                    computers.Add(new ConfigMgrObject
                    {
                        Name = computerName,
                        ResourceID = resourceId,
                        IpAddress = ipAddress,
                        Parameters = parameter
                    });
                }

                string description = parameters.Description;

                // Whitespace-only text counts as empty, e.g. "   " trims to "" and gets the
                // default label.
                if (string.IsNullOrEmpty(description) || string.IsNullOrEmpty(description.Trim()))
                {
                    description = "Multiple Computers";
                }

                await Execute(computers, parameters.SiteCode, parameters.SiteServer, description);
            }
        }

        /// <summary>
        /// Receives every parsed device in input order, with a non-blank description.
        /// </summary>
        public abstract Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description);

        /// <summary>
        /// Receives the one parsed device; its fields are null where the keys were absent.
        /// </summary>
        public abstract Task Execute(ConfigMgrObject computer, string siteCode, string siteServer);
    }
}

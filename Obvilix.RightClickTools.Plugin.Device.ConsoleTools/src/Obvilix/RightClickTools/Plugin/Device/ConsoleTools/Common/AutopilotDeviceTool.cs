using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common
{
    /// <summary>
    /// A Graph tool that finds the devices in Autopilot by their serial numbers, read from ConfigMgr hardware
    /// inventory (ConfigMgrServer.GetSerialNumbersForResourceIds).
    /// </summary>
    public abstract class AutopilotDeviceTool : GraphDeviceTool
    {
        protected AutopilotDeviceTool(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IPluginExecutor pluginExecutor)
            : base(serviceProvider, deviceUtilities, pluginExecutor)
        {
        }

        protected Dictionary<string, string> SerialNumbers { get; private set; } = new Dictionary<string, string>();

        protected static Dictionary<string, object> InventoryParameters(IList<ConfigMgrObject> computers, string siteCode, string siteServer)
        {
            return new Dictionary<string, object>
            {
                { "SmsProvider", siteServer },
                { "SiteCode", siteCode },
                { "ResourceIDs", computers.Where(c => c.ResourceID.HasValue).Select(c => c.ResourceID.Value.ToString()).ToList() }
            };
        }

        protected override async Task Prepare(IObvilixClient client, IList<ConfigMgrObject> computers, string siteCode, string siteServer)
        {
            SerialNumbers = await client.RunActionWithSingleResult<Dictionary<string, string>>("ConfigMgrServer", "GetSerialNumbersForResourceIds",
                InventoryParameters(computers, siteCode, siteServer)) ?? new Dictionary<string, string>();
        }

        protected string GetSerialNumber(ConfigMgrObject computer)
        {
            return computer.ResourceID.HasValue && SerialNumbers.TryGetValue(computer.ResourceID.Value.ToString(), out var serial) ? serial : null;
        }
    }
}

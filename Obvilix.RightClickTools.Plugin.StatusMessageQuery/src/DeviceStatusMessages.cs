/*
 * Opens the Status Message Viewer for one device by passing the short host name from the selected
 * item's ComputerName as the System filter.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.RightClickTools.Plugin.StatusMessageQuery
{
    public class DeviceStatusMessages : StatusMessageViewerBase
    {
        public DeviceStatusMessages(IPermissionService permissionService, IPluginExecutor pluginExecutor, ILogger<DeviceStatusMessages> logger) : base(permissionService, pluginExecutor, logger)
        {
        }
        public string Id => "a73e841b-8428-4f9e-8df9-234b03abf702";
        public override string DisplayName => "Device Status Messages";

        public override string GetParameters(IDictionary<string, object> item, string siteServer, string siteCode)
        {
            var siteCodePath = $"root\\sms\\site_{ siteCode }";
            // Only the part before the first dot is kept, so "pc01.lab.local" becomes "pc01". A
            // null ComputerName short-circuits the whole chain to null, which interpolates as an
            // empty System value.
            var name = item["ComputerName"]?.ToString().Split('.')[0];
            return $"/SMS:Server=\\\\{ siteServer }\\ /SMS:Path={ siteCodePath } /SMS:STARTTIME=Prompt /SMS:System={ name }";
        }
    }
}

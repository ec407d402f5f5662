/*
 * Opens the Status Message Viewer for a distribution point's PXE messages, combining the PXE
 * service point component with the short host name taken from the selected item's Name.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.RightClickTools.Plugin.StatusMessageQuery
{
    public class StatusMessageDistributionPointPxeStatus : StatusMessageViewerBase
    {
        public StatusMessageDistributionPointPxeStatus(IPermissionService permissionService, IPluginExecutor pluginExecutor, ILogger<StatusMessageDistributionPointPxeStatus> logger) : base(permissionService, pluginExecutor, logger)
        {
        }
        public string Id => "896e55cb-ec19-4cdc-906c-115e86c72981";
        public override string DisplayName => "Distribution Point PXE Status Messages";

        public override string GetParameters(IDictionary<string, object> item, string siteServer, string siteCode)
        {
            var siteCodePath = $"root\\sms\\site_{ siteCode }";
            // Name is indexed and converted with no null guard. Only the text before the first dot
            // is kept, so "dp01.lab.local" becomes "dp01".
            var name = item["Name"].ToString().Split('.')[0];
            return $"/SMS:Server=\\\\{ siteServer }\\ /SMS:Path={ siteCodePath } /SMS:COMPONENT=SMS_PXE_SERVICE_POINT /SMS:STARTTIME=Prompt /SMS:SYSTEM={ name }";
        }
    }
}

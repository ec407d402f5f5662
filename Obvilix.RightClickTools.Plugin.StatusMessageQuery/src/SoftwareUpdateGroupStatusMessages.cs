/*
 * Opens the Status Message Viewer for a software update group by combining two message IDs with a
 * description pattern built from the selected item's CI_ID.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.RightClickTools.Plugin.StatusMessageQuery
{
    public class SoftwareUpdateGroupStatusMessages : StatusMessageViewerBase
    {
        public SoftwareUpdateGroupStatusMessages(IPermissionService permissionService, IPluginExecutor pluginExecutor, ILogger<SoftwareUpdateGroupStatusMessages> logger) : base(permissionService, pluginExecutor, logger)
        {
        }
        public string Id => "d213d8a8-e245-42a8-8f5f-bebf0546cad3";
        public override string DisplayName => "Software Update Group Status Messages";

        public override string GetParameters(IDictionary<string, object> item, string siteServer, string siteCode)
        {
            var siteCodePath = $"root\\sms\\site_{ siteCode }";
            var ciId = item["CI_ID"]?.ToString();
            // Both MSGID switches are passed. The CI_ID is wrapped in asterisks, so a CI_ID of
            // 16777 becomes FDescript=*16777*, matching that number anywhere in the description. A
            // null CI_ID leaves just "**".
            return $"/SMS:Server=\\\\{ siteServer }\\ /SMS:Path={ siteCodePath } /SMS:STARTTIME=Prompt /SMS:MSGID=30220 /SMS:MSGID=30219 /SMS:FDescript=*{ ciId }*";
        }
    }
}

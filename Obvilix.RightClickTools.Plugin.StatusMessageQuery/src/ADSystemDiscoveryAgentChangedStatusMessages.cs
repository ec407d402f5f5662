/*
 * Opens the Status Message Viewer for the site's AD system discovery agent, keeping messages with
 * ID 30034 whose description contains the agent's component name. The selected item is ignored.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.RightClickTools.Plugin.StatusMessageQuery
{
    public class ADSystemDiscoveryAgentChangedStatusMessages : StatusMessageViewerBase
    {
        public ADSystemDiscoveryAgentChangedStatusMessages(IPermissionService permissionService, IPluginExecutor pluginExecutor, ILogger<ADSystemDiscoveryAgentChangedStatusMessages> logger) : base(permissionService, pluginExecutor, logger)
        {
        }
        public string Id => "e71d0b61-1e92-4af3-b327-5e258257b33c";
        public override string DisplayName => "AD System Discovery Changed Status Messages";

        public override string GetParameters(IDictionary<string, object> item, string siteServer, string siteCode)
        {
            var siteCodePath = $"root\\sms\\site_{ siteCode }";
            // For siteServer "cm01" and siteCode "ABC" the server switch becomes \\cm01\ and the
            // path becomes root\sms\site_ABC. The wildcards on both sides of the name allow a
            // match anywhere in the description.
            return $"/SMS:Server=\\\\{ siteServer }\\ /SMS:Path={ siteCodePath } /SMS:STARTTIME=Prompt /SMS:MSGID=30034 /SMS:FDescript=*SMS_AD_SYSTEM_DISCOVERY_AGENT*";
        }
    }
}

/*
 * Opens the Status Message Viewer for the site's AD user discovery agent, keeping messages with ID
 * 30034 whose description mentions the agent's component name. The selected item plays no part in
 * the result.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.RightClickTools.Plugin.StatusMessageQuery
{
    public class ADUserDiscoveryAgentChangedStatusMessages : StatusMessageViewerBase
    {
        public ADUserDiscoveryAgentChangedStatusMessages(IPermissionService permissionService, IPluginExecutor pluginExecutor, ILogger<ADUserDiscoveryAgentChangedStatusMessages> logger) : base(permissionService, pluginExecutor, logger)
        {
        }
        public string Id => "65056b22-6ae4-49c6-875c-fb2c18efe758";
        public override string DisplayName => "AD User Discovery Changed Status Messages";

        public override string GetParameters(IDictionary<string, object> item, string siteServer, string siteCode)
        {
            var siteCodePath = $"root\\sms\\site_{ siteCode }";
            // With siteServer "cm01" and siteCode "ABC" this gives /SMS:Server=\\cm01\ and
            // /SMS:Path=root\sms\site_ABC. The FDescript value is wrapped in asterisks so the name
            // may appear anywhere.
            return $"/SMS:Server=\\\\{ siteServer }\\ /SMS:Path={ siteCodePath } /SMS:STARTTIME=Prompt /SMS:MSGID=30034 /SMS:FDescript=*SMS_AD_USER_DISCOVERY_AGENT*";
        }
    }
}

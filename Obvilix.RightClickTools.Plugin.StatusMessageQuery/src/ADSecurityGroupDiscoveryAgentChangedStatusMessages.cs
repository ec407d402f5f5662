/*
 * Opens the Status Message Viewer for the site's AD security group discovery agent. It filters by
 * message ID 30034 and by a description containing the agent's component name. The selected item
 * is never read.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.RightClickTools.Plugin.StatusMessageQuery
{
    public class ADSecurityGroupDiscoveryAgentChangedStatusMessages : StatusMessageViewerBase
    {
        public ADSecurityGroupDiscoveryAgentChangedStatusMessages(IPermissionService permissionService, IPluginExecutor pluginExecutor, ILogger<ADSecurityGroupDiscoveryAgentChangedStatusMessages> logger) : base(permissionService, pluginExecutor, logger)
        {
        }
        public string Id => "45d608e2-1c51-4ec5-9b67-31e558faedc1";
        public override string DisplayName => "AD Security Group Discovery Changed Status Messages";

        public override string GetParameters(IDictionary<string, object> item, string siteServer, string siteCode)
        {
            var siteCodePath = $"root\\sms\\site_{ siteCode }";
            // With siteServer "cm01" and siteCode "ABC" this yields /SMS:Server=\\cm01\
            // /SMS:Path=root\sms\site_ABC. The asterisks around the component name make FDescript
            // match it anywhere in the description.
            return $"/SMS:Server=\\\\{ siteServer }\\ /SMS:Path={ siteCodePath } /SMS:STARTTIME=Prompt /SMS:MSGID=30034 /SMS:FDescript=*SMS_AD_SECURITY_GROUP_DISCOVERY_AGENT*";
        }
    }
}

/*
 * Opens the Status Message Viewer filtered to the AD security group discovery agent component for
 * the given site server and site code. The selected item is not read, so a null item still
 * produces a full argument string.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.RightClickTools.Plugin.StatusMessageQuery
{
    public class ADSecurityGroupDiscoveryAgentStatusMessages : StatusMessageViewerBase
    {
        public ADSecurityGroupDiscoveryAgentStatusMessages(IPermissionService permissionService, IPluginExecutor pluginExecutor, ILogger<ADSecurityGroupDiscoveryAgentStatusMessages> logger) : base(permissionService, pluginExecutor, logger)
        {
        }
        public string Id => "52685b03-e858-4de7-a8cd-704454de5b0d";
        public override string DisplayName => "AD Security Group Discovery Status Messages";

        public override string GetParameters(IDictionary<string, object> item, string siteServer, string siteCode)
        {
            var siteCodePath = $"root\\sms\\site_{ siteCode }";
            // Unlike the changed-messages variant, only a COMPONENT switch filters here, with no
            // message ID or description filter.
            return $"/SMS:Server=\\\\{ siteServer }\\ /SMS:Path={ siteCodePath } /SMS:STARTTIME=Prompt /SMS:COMPONENT=SMS_AD_SECURITY_GROUP_DISCOVERY_AGENT";
        }
    }
}

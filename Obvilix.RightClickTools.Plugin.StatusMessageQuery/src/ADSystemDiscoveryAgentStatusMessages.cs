/*
 * Opens the Status Message Viewer filtered to the AD system discovery agent component on the given
 * site. The item argument is never used, so any item, including null, gives the same arguments.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.RightClickTools.Plugin.StatusMessageQuery
{
    public class ADSystemDiscoveryAgentStatusMessages : StatusMessageViewerBase
    {
        public ADSystemDiscoveryAgentStatusMessages(IPermissionService permissionService, IPluginExecutor pluginExecutor, ILogger<ADSystemDiscoveryAgentStatusMessages> logger) : base(permissionService, pluginExecutor, logger)
        {
        }
        public string Id => "b0a1b785-c535-4c6d-aad4-abf2d40cf504";
        public override string DisplayName => "AD System Discovery Status Messages";

        public override string GetParameters(IDictionary<string, object> item, string siteServer, string siteCode)
        {
            var siteCodePath = $"root\\sms\\site_{ siteCode }";
            // Filtering is by component only. The changed-messages variant instead combines a
            // message ID with a description pattern.
            return $"/SMS:Server=\\\\{ siteServer }\\ /SMS:Path={ siteCodePath } /SMS:STARTTIME=Prompt /SMS:COMPONENT=SMS_AD_SYSTEM_DISCOVERY_AGENT";
        }
    }
}

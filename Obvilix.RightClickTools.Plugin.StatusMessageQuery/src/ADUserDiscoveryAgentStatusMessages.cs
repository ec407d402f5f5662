/*
 * Opens the Status Message Viewer filtered to the AD user discovery agent component for the given
 * site server and site code. The selected item is ignored, so the result depends only on those two
 * strings.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.RightClickTools.Plugin.StatusMessageQuery
{
    public class ADUserDiscoveryAgentStatusMessages : StatusMessageViewerBase
    {
        public ADUserDiscoveryAgentStatusMessages(IPermissionService permissionService, IPluginExecutor pluginExecutor, ILogger<ADUserDiscoveryAgentStatusMessages> logger) : base(permissionService, pluginExecutor, logger)
        {
        }
        public string Id => "b38e8440-913c-4446-be2d-330a1f59689a";
        public override string DisplayName => "AD User Discovery Status Messages";

        public override string GetParameters(IDictionary<string, object> item, string siteServer, string siteCode)
        {
            var siteCodePath = $"root\\sms\\site_{ siteCode }";
            // Only a COMPONENT switch filters here. The changed-messages variant adds a message ID
            // and a description pattern instead.
            return $"/SMS:Server=\\\\{ siteServer }\\ /SMS:Path={ siteCodePath } /SMS:STARTTIME=Prompt /SMS:COMPONENT=SMS_AD_USER_DISCOVERY_AGENT";
        }
    }
}

/*
 * Opens the Status Message Viewer filtered to the offline servicing manager component on the given
 * site. The selected item is not used.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.RightClickTools.Plugin.StatusMessageQuery
{
    public class OfflineServicingManagerStatusMessages : StatusMessageViewerBase
    {
        public OfflineServicingManagerStatusMessages(IPermissionService permissionService, IPluginExecutor pluginExecutor, ILogger<OfflineServicingManagerStatusMessages> logger) : base(permissionService, pluginExecutor, logger)
        {
        }
        public string Id => "5c54ce73-042c-4b5e-8c0f-83538d312109";
        public override string DisplayName => "Offline Servicing Manager Status Messages";

        public override string GetParameters(IDictionary<string, object> item, string siteServer, string siteCode)
        {
            var siteCodePath = $"root\\sms\\site_{ siteCode }";
            // The arguments depend only on siteServer and siteCode. Every selected row therefore
            // opens an identical viewer.
            return $"/SMS:Server=\\\\{ siteServer }\\ /SMS:Path={ siteCodePath } /SMS:STARTTIME=Prompt /SMS:COMPONENT=SMS_OFFLINE_SERVICING_MANAGER";
        }
    }
}

/*
 * Opens the Status Message Viewer filtered to the WSUS sync manager component on the given site.
 * The selected item is not used.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.RightClickTools.Plugin.StatusMessageQuery
{
    public class WsusSyncManagerStatusMessages : StatusMessageViewerBase
    {
        public WsusSyncManagerStatusMessages(IPermissionService permissionService, IPluginExecutor pluginExecutor, ILogger<WsusSyncManagerStatusMessages> logger) : base(permissionService, pluginExecutor, logger)
        {
        }
        public string Id => "3c9edff9-3dad-4912-883e-84e3eec7b101";
        public override string DisplayName => "WSUS Sync Manager Status Messages";

        public override string GetParameters(IDictionary<string, object> item, string siteServer, string siteCode)
        {
            var siteCodePath = $"root\\sms\\site_{ siteCode }";
            // The arguments depend only on siteServer and siteCode. A null item is accepted, and
            // multiple rows open identical viewers.
            return $"/SMS:Server=\\\\{ siteServer }\\ /SMS:Path={ siteCodePath } /SMS:STARTTIME=Prompt /SMS:COMPONENT=SMS_WSUS_SYNC_MANAGER";
        }
    }
}

/*
 * Opens the Status Message Viewer filtered to message ID 30066 on the given site. This plugin's
 * display name speaks of removed resources.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.RightClickTools.Plugin.StatusMessageQuery
{
    public class DeletedResourceStatusMessages : StatusMessageViewerBase
    {
        public DeletedResourceStatusMessages(IPermissionService permissionService, IPluginExecutor pluginExecutor, ILogger<DeletedResourceStatusMessages> logger) : base(permissionService, pluginExecutor, logger)
        {
        }
        public string Id => "e17df4b8-9bd6-44f6-b8af-73c49b54ef9a";
        public override string DisplayName => "Removed Resources Status Messages";

        public override string GetParameters(IDictionary<string, object> item, string siteServer, string siteCode)
        {
            var siteCodePath = $"root\\sms\\site_{ siteCode }";
            // The result depends only on siteServer and siteCode, so a null item is accepted.
            return $"/SMS:Server=\\\\{ siteServer }\\ /SMS:Path={ siteCodePath } /SMS:STARTTIME=Prompt /SMS:MSGID=30066";
        }
    }
}

/*
 * Opens the Status Message Viewer filtered to message ID 30154 on the given site. This plugin's
 * display name speaks of removed applications.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.RightClickTools.Plugin.StatusMessageQuery
{
    public class DeletedApplicationStatusMessages : StatusMessageViewerBase
    {
        public DeletedApplicationStatusMessages(IPermissionService permissionService, IPluginExecutor pluginExecutor, ILogger<DeletedApplicationStatusMessages> logger) : base(permissionService, pluginExecutor, logger)
        {
        }
        public string Id => "f5901663-d07b-423c-9c3b-547e41e2b5aa";
        public override string DisplayName => "Removed Applications Status Messages";

        public override string GetParameters(IDictionary<string, object> item, string siteServer, string siteCode)
        {
            var siteCodePath = $"root\\sms\\site_{ siteCode }";
            // The item is not read, so every selected row produces the same arguments and launches
            // an identical viewer.
            return $"/SMS:Server=\\\\{ siteServer }\\ /SMS:Path={ siteCodePath } /SMS:STARTTIME=Prompt /SMS:MSGID=30154";
        }
    }
}

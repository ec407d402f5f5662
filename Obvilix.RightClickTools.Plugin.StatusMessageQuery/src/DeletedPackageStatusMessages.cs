/*
 * Opens the Status Message Viewer filtered to message ID 30002 on the given site. This plugin's
 * display name speaks of removed packages.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.RightClickTools.Plugin.StatusMessageQuery
{
    public class DeletedPackageStatusMessages : StatusMessageViewerBase
    {
        public DeletedPackageStatusMessages(IPermissionService permissionService, IPluginExecutor pluginExecutor, ILogger<DeletedPackageStatusMessages> logger) : base(permissionService, pluginExecutor, logger)
        {
        }
        public string Id => "bc32e970-1f43-4d2f-be56-edd0f5b92c56";
        public override string DisplayName => "Removed Packages Status Messages";

        public override string GetParameters(IDictionary<string, object> item, string siteServer, string siteCode)
        {
            var siteCodePath = $"root\\sms\\site_{ siteCode }";
            // The item is ignored. Selecting several rows launches that many identical viewers
            // with these same arguments.
            return $"/SMS:Server=\\\\{ siteServer }\\ /SMS:Path={ siteCodePath } /SMS:STARTTIME=Prompt /SMS:MSGID=30002";
        }
    }
}

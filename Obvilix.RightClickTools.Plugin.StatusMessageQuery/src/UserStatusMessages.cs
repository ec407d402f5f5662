/*
 * Opens the Status Message Viewer for one user, passing property 403 both as a Property switch
 * and, with the selected item's SMSID, as an FProperty value filter.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.RightClickTools.Plugin.StatusMessageQuery
{
    public class UserStatusMessages : StatusMessageViewerBase
    {
        public UserStatusMessages(IPermissionService permissionService, IPluginExecutor pluginExecutor, ILogger<UserStatusMessages> logger) : base(permissionService, pluginExecutor, logger)
        {
        }
        public string Id => "ba83fa91-7d69-4776-afb7-30822abc980c";
        public override string DisplayName => "User Status Messages";

        public override string GetParameters(IDictionary<string, object> item, string siteServer, string siteCode)
        {
            var siteCodePath = $"root\\sms\\site_{ siteCode }";
            var userId = item["SMSID"]?.ToString();
            // For an SMSID of "DOMAIN\jdoe" this ends in /SMS:FProperty=403,DOMAIN\jdoe. A null
            // SMSID leaves the value after the comma empty.
            return $"/SMS:Server=\\\\{ siteServer }\\ /SMS:Path={ siteCodePath } /SMS:STARTTIME=Prompt /SMS:Property=403 /SMS:FProperty=403,{ userId }";
        }
    }
}

/*
 * Opens the Status Message Viewer for client settings, picking one of two message IDs from the
 * selected item's SettingsID value.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.RightClickTools.Plugin.StatusMessageQuery
{
    public class ClientSettingsStatusMessages : StatusMessageViewerBase
    {
        public ClientSettingsStatusMessages(IPermissionService permissionService, IPluginExecutor pluginExecutor, ILogger<ClientSettingsStatusMessages> logger) : base(permissionService, pluginExecutor, logger)
        {
        }
        public string Id => "eef25e65-78b1-461d-9b63-87d947b82653";
        public override string DisplayName => "Client Settings Status Messages";

        /// <summary>
        /// The item must be non-null and expose a SettingsID entry, because it is indexed without a
        /// check.
        /// </summary>
        public override string GetParameters(IDictionary<string, object> item, string siteServer, string siteCode)
        {
            var siteCodePath = $"root\\sms\\site_{ siteCode }";
            // default client settings: 30043
            // custom client settings: 40301
            var deviceStatusParameters = $"/SMS:Server=\\\\{ siteServer }\\ /SMS:Path={ siteCodePath } /SMS:STARTTIME=Prompt /SMS:MSGID=30043";
            // Only the exact string "0" keeps 30043. Any other value, including a null entry whose
            // ?. chain yields null, switches to 40301. The two argument strings differ only in the
            // MSGID.
            if (item["SettingsID"]?.ToString() != "0")
            {
                deviceStatusParameters = $"/SMS:Server=\\\\{ siteServer }\\ /SMS:Path={ siteCodePath } /SMS:STARTTIME=Prompt /SMS:MSGID=40301";
            }
            return deviceStatusParameters;
        }
    }
}

/*
 * Opens the Status Message Viewer for one collection by passing the selected item's CollectionID
 * as the value of property 402.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.RightClickTools.Plugin.StatusMessageQuery
{
    public class CollectionStatusMessages : StatusMessageViewerBase
    {
        public CollectionStatusMessages(IPermissionService permissionService, IPluginExecutor pluginExecutor, ILogger<CollectionStatusMessages> logger) : base(permissionService, pluginExecutor, logger)
        {
        }
        public string Id => "ea9a4b28-4316-4370-b821-9b037748da21";
        public override string DisplayName => "Collection Status Messages";

        public override string GetParameters(IDictionary<string, object> item, string siteServer, string siteCode)
        {
            var siteCodePath = $"root\\sms\\site_{ siteCode }";
            var collectionId = item["CollectionID"]?.ToString();
            // A null CollectionID interpolates as an empty string. The switch then ends in "402,"
            // with no value. The item itself must be non-null to be indexed.
            return $"/SMS:Server=\\\\{ siteServer }\\ /SMS:Path={ siteCodePath } /SMS:STARTTIME=Prompt /SMS:Property=402,{ collectionId }";
        }
    }
}

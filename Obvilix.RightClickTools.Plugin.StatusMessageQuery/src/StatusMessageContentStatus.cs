/*
 * Opens the Status Message Viewer for an object's content, filtered by property 400 with a package
 * ID. The ID comes from the selected item, from RefPackageID when that is set, or, for
 * applications, from a WMI lookup of SMS_ObjectContentInfo by software name on the site server.
 * The arguments are logged at debug level before they are returned.
 */
using System.Collections.Generic;
using System.Management;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.RightClickTools.Plugin.StatusMessageQuery
{
    public class StatusMessageContentStatus : StatusMessageViewerBase
    {
        public StatusMessageContentStatus(IPermissionService permissionService, IPluginExecutor pluginExecutor, ILogger<StatusMessageContentStatus> logger) : base(permissionService, pluginExecutor, logger)
        {
        }
        public string Id => "966f46e2-9232-4197-8dbe-1402dfde9480";
        public override string DisplayName => "Content Status Messages";

        public override string GetParameters(IDictionary<string, object> item, string siteServer, string siteCode)
        {
            var siteCodePath = $"root\\sms\\site_{ siteCode }";
            // Each missing key falls back to an empty string rather than throwing, so a row
            // lacking any of these four columns still produces arguments.
            string objectType = item.ContainsKey("ObjectType") ? item["ObjectType"]?.ToString() : "";
            string packageId = item.ContainsKey("PackageID") ? item["PackageID"]?.ToString() : "";
            string refPackageId = item.ContainsKey("RefPackageID") ? item["RefPackageID"]?.ToString() : "";
            string softwareName = item.ContainsKey("SoftwareName") ? item["SoftwareName"]?.ToString() : "";

            // Override the Package Id if a Reference Package Id exists
            if (!string.IsNullOrEmpty(refPackageId))
            {
                packageId = refPackageId;
            }

            // For Application, the Package ID needs to be looked up as it is not available
            if (objectType.Contains("Application"))
            {
                // The scope takes the same form as the viewer's path, for example
                // \\cm01\root\sms\site_ABC.
                var scope = new ManagementScope($"\\\\{ siteServer }\\{ siteCodePath }");
                // Backslashes are doubled before quotes are escaped, so an added escape backslash
                // is not doubled again. For example, O'Neil becomes O\'Neil inside the quoted WQL
                // literal.
                var escapedSoftwareName = softwareName?.Replace("\\", "\\\\").Replace("'", "\\'");
                var query = new ObjectQuery($"Select PackageID from SMS_ObjectContentInfo where SoftwareName like '{ escapedSoftwareName }'");
                using (var searcher = new ManagementObjectSearcher(scope, query))
                using (var results = searcher.Get())
                {
                    // Each row overwrites packageId, so with several matches the last one wins.
                    // With none, the earlier value is kept.
                    foreach (ManagementObject result in results)
                    {
                        using (result)
                        {
                            packageId = result["PackageID"].ToString();
                        }
                    }
                }
            }

            // An empty packageId leaves the property switch as "400," with no value.
            var parameters = $"/SMS:Server=\\\\{ siteServer }\\ /SMS:Path={ siteCodePath } /SMS:STARTTIME=Prompt /SMS:Property=400,{ packageId }";
            _logger.LogDebug($"GetParameters() - Parameters: {parameters}");
            return parameters;
        }
    }
}

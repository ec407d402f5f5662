/*
 * Opens the Status Message Viewer for a distribution point, matching its Name in the description
 * across two distribution components.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.RightClickTools.Plugin.StatusMessageQuery
{
    public class StatusMessageDistributionPointStatus : StatusMessageViewerBase
    {
        public StatusMessageDistributionPointStatus(IPermissionService permissionService, IPluginExecutor pluginExecutor, ILogger<StatusMessageDistributionPointStatus> logger) : base(permissionService, pluginExecutor, logger)
        {
        }
        public string Id => "7f3d63e3-cfc1-47d8-8021-08793416368a";
        public override string DisplayName => "Distribution Point Status Messages";

        public override string GetParameters(IDictionary<string, object> item, string siteServer, string siteCode)
        {
            var siteCodePath = $"root\\sms\\site_{ siteCode }";
            // The Name is wrapped in asterisks for a contains-match. For example, "dp01.lab.local"
            // gives FDescript=*dp01.lab.local*. A null Name produces just "**".
            return $"/SMS:Server=\\\\{ siteServer }\\ /SMS:Path={ siteCodePath } /SMS:STARTTIME=Prompt /SMS:FDescript=*{ item["Name"]?.ToString() }* /SMS:COMPONENT=SMS_DISTRIBUTION_MANAGER /SMS:COMPONENT=SMS_Distribution_Point_Monitoring";
        }
    }
}

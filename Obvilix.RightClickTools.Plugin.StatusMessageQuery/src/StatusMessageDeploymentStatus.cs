/*
 * Opens the Status Message Viewer for one deployment, passing the selected item's DeploymentID as
 * the value of property 401. The site path is built inline rather than through a local variable.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.RightClickTools.Plugin.StatusMessageQuery
{
    public class StatusMessageDeploymentStatus : StatusMessageViewerBase
    {
        public StatusMessageDeploymentStatus(IPermissionService permissionService, IPluginExecutor pluginExecutor, ILogger<StatusMessageDeploymentStatus> logger) : base(permissionService, pluginExecutor, logger)
        {
        }
        public string Id => "c63c00bf-de47-4403-9990-525e5ad508ce";
        public override string DisplayName => "Deployment Status Messages";

        public override string GetParameters(IDictionary<string, object> item, string siteServer, string siteCode)
        {
            // With siteCode "ABC" and DeploymentID "ABC20001", this ends in
            // /SMS:PROPERTY=401,ABC20001. A null ID leaves the value empty.
            return $"/SMS:Server=\\\\{ siteServer }\\ /SMS:Path=root\\sms\\site_{ siteCode } /SMS:STARTTIME=Prompt /SMS:PROPERTY=401,{ item["DeploymentID"]?.ToString() }";
        }
    }
}

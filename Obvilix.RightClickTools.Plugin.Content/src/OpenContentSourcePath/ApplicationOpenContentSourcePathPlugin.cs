/*
 * Finds the content location of an application deployment type. It passes the row's AppModelName
 * and LocalizedDisplayName to the shared base-class lookup, which reads the application's
 * deployment XML over WMI. The base class's Execute then opens the path or reports that none was
 * found.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.RightClickTools.ConsoleExtension.Settings;

namespace Obvilix.RightClickTools.Plugin.Content.OpenContentSourcePath
{
    public class ApplicationOpenContentSourcePathPlugin : OpenContentSourcePathBasePlugin<ApplicationOpenContentSourcePathPlugin>
    {
        public string Id => "aa44f19c-3150-48a4-8d2b-158e5b8a3582";

        public override string DisplayName => "Open Content Source Path";

        public ApplicationOpenContentSourcePathPlugin(IPermissionService permissionService, IPluginExecutor pluginExecutor, ILogger<ApplicationOpenContentSourcePathPlugin> logger, IRightClickToolsSettingProvider settingProvider)
            : base(permissionService, pluginExecutor, logger, settingProvider)
        { }

        public override string GetPath(IDictionary<string, object> item, string siteCode, string siteServer)
        {
            // Null column values are passed on as null. The base lookup takes the server before
            // the site code, the reverse of this method's parameter order.
            return GetApplicationContentPath(item["AppModelName"]?.ToString(), item["LocalizedDisplayName"]?.ToString(), siteServer, siteCode);
        }
    }
}

/*
 * Finds the source folder for a row in the packages view. PackageType selects which base-class WMI
 * lookup receives the row's PackageID, and the result goes back to the base class's Execute, which
 * opens it. A type that matches no case returns an empty string, which Execute reports and skips.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.RightClickTools.ConsoleExtension.Settings;

namespace Obvilix.RightClickTools.Plugin.Content.OpenContentSourcePath
{
    public class PackageOpenContentSourcePathPlugin : OpenContentSourcePathBasePlugin<PackageOpenContentSourcePathPlugin>
    {
        public string Id => "c511a567-b7ca-46fd-8e4e-791db50f413e";

        public override string DisplayName => "Open Content Source Path";

        public PackageOpenContentSourcePathPlugin(IPermissionService permissionService, IPluginExecutor pluginExecutor, ILogger<PackageOpenContentSourcePathPlugin> logger, IRightClickToolsSettingProvider settingProvider)
            : base(permissionService, pluginExecutor, logger, settingProvider)
        { }

        public override string GetPath(IDictionary<string, object> item, string siteCode, string siteServer)
        {
            string result = "";

            // Uses the same code-to-lookup table as the generic plugin, keyed on the PackageType
            // and PackageID columns. PackageType is compared as text, so a null column matches no
            // case.
            switch (item["PackageType"]?.ToString())
            {
                case "0":
                    result = GetPackageContentPath(item["PackageID"]?.ToString(), siteServer, siteCode);
                    break;
                case "3":
                    result = GetDriverPackageContentPath(item["PackageID"]?.ToString(), siteServer, siteCode);
                    break;
                case "5":
                    result = GetSoftwareUpdatePackageContentPath(item["PackageID"]?.ToString(), siteServer, siteCode);
                    break;
                // Codes 257 and 258 go to lookups that return the directory containing the stored
                // file path, not the path itself.
                case "257":
                    result = GetOSImagePackageContentPath(item["PackageID"]?.ToString(), siteServer, siteCode);
                    break;
                case "258":
                    result = GetBootImagePackageContentPath(item["PackageID"]?.ToString(), siteServer, siteCode);
                    break;
                case "259":
                    result = GetOSInstallerPackageContentPath(item["PackageID"]?.ToString(), siteServer, siteCode);
                    break;
            }

            // An unmatched type returns "" rather than null. Execute treats both as not found.
            return result;
        }
    }
}

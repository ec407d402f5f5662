/*
 * Maps a console row of mixed object kinds to a content source path. The row's ObjectType chooses
 * which base-class WMI lookup receives its ObjectID, and the base class's Execute opens whatever
 * path comes back. A type that matches no case leaves the result as an empty string, which Execute
 * shows as an error and skips.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.RightClickTools.ConsoleExtension.Settings;

namespace Obvilix.RightClickTools.Plugin.Content.OpenContentSourcePath
{
    public class GenericOpenContentSourcePathPlugin : OpenContentSourcePathBasePlugin<GenericOpenContentSourcePathPlugin>
    {
        public string Id => "ae4da8f0-64c2-4b04-ab90-3e41b5e40814";

        public override string DisplayName => "Open Content Source";

        public GenericOpenContentSourcePathPlugin(IPermissionService permissionService, IPluginExecutor pluginExecutor, ILogger<GenericOpenContentSourcePathPlugin> logger, IRightClickToolsSettingProvider settingProvider)
            : base(permissionService, pluginExecutor, logger, settingProvider)
        { }

        public override string GetPath(IDictionary<string, object> item, string siteCode, string siteServer)
        {
            string result = "";

            // ObjectType is compared as text, so the column value is turned into a string first. A
            // null value matches no case and leaves result empty.
            switch (item["ObjectType"]?.ToString())
            {
                case "0":
                    result = GetPackageContentPath(item["ObjectID"]?.ToString(), siteServer, siteCode);
                    break;
                case "3":
                    result = GetDriverPackageContentPath(item["ObjectID"]?.ToString(), siteServer, siteCode);
                    break;
                case "5":
                    result = GetSoftwareUpdatePackageContentPath(item["ObjectID"]?.ToString(), siteServer, siteCode);
                    break;
                // Codes 257 and 258 go to lookups that return the folder holding the stored file
                // path, not the stored path itself.
                case "257":
                    result = GetOSImagePackageContentPath(item["ObjectID"]?.ToString(), siteServer, siteCode);
                    break;
                case "258":
                    result = GetBootImagePackageContentPath(item["ObjectID"]?.ToString(), siteServer, siteCode);
                    break;
                case "259":
                    result = GetOSInstallerPackageContentPath(item["ObjectID"]?.ToString(), siteServer, siteCode);
                    break;
            }

            // An unmatched type returns "" rather than null. Execute treats both the same way.
            return result;
        }
    }
}

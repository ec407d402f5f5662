/*
 * Holds the action names that the plugin interface's DeviceAction attributes reference, so each
 * name is defined once.
 */
namespace Obvilix.RightClickTools.Plugins.WUA.Abstractions
{
    public static class Actions
    {
        public const string GetUpdates = "GetUpdates";
        public const string DownloadAndInstallUpdates = "DownloadAndInstallUpdates";
        public const string DownloadAndInstallSelectUpdates = "DownloadAndInstallSelectUpdates";
    }
}

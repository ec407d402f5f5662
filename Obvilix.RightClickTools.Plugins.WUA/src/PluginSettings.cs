/*
 * Holds a Windows Update search criteria string selecting uninstalled, non-hidden software
 * updates.
 */
namespace Obvilix.RightClickTools.Plugins.WUA
{
    public static class PluginSettings
    {
        public const string WUCriteria = "IsInstalled=0 and Type='Software' and IsHidden=0";

    }
}

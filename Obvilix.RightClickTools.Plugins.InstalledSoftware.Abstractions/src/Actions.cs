/*
 * Holds the action name constants that the plugin interface's DeviceAction attributes use, and
 * nameof makes each value equal to its own identifier.
 */
namespace Obvilix.RightClickTools.Plugins.InstalledSoftware.Abstractions
{
    public static class Actions
    {
        public const string ListSoftware = nameof(ListSoftware);
        public const string UninstallSoftware = nameof(UninstallSoftware);
    }
}

/*
 * Permission names required by IWmiPlugin actions, each string equal to its constant's name.
 */
namespace Obvilix.RightClickTools.Plugins.WMI.Abstractions
{
    public static class Permissions
    {
        public const string ReadOnly = nameof(ReadOnly);
        public const string InvokeMethod = nameof(InvokeMethod);
    }
}

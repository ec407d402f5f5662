/*
 * Names the permissions that the plugin contract's device actions list as their
 * RequiredPermission.
 */
namespace Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions
{
    public static class Permissions
    {
        public const string ReadOnly = "ReadOnly";
        public const string UpdateLocalGroupMembership = "UpdateLocalGroupMembership";
        public const string ShutdownComputer = "ShutdownComputer";
    }
}

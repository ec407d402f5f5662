/*
 * Action names as string constants; the plugin interface's Action attributes use them as each
 * action's Name.
 */
namespace Obvilix.Core.Plugins.AzureActiveDirectory.Abstractions
{
    public static class Actions
    {
        public const string GetDeviceGroupMemberships = "GetDeviceGroupMemberships";
        public const string TestServiceConnection = "TestServiceConnection";
        public const string TestNewServiceConnection = "TestNewServiceConnection";
    }
}

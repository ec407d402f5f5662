/*
 * Scope of a client setting: Default is 0, Device is 1 and User is 2.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum ClientSettingType
    {
        Default,
        Device,
        User
    }
}

/*
 * Two client-setting feature kinds numbered 1 and 2; 0 has no name.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum ClientSettingFeatureType
    {
        AntimalwareSettings = 1,
        ClientSettings = 2
    }
}

/*
 * Collection kinds, User as 1 and Device as 2; the default value 0 matches neither.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum CollectionType
    {
        User = 1,
        Device = 2
    }
}

/*
 * User is 1 and Device is 2, so a default value of 0 matches neither name.
 */
namespace Obvilix.Core.Plugins.ConfigMgrServer.Abstractions
{
    public enum CoreCollectionType
    {
        User = 1,
        Device = 2
    }
}

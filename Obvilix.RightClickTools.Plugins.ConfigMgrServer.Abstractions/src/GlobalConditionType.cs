/*
 * Global condition kinds, with Setting as 1 and Expression implicitly 2.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum GlobalConditionType
    {
        Setting = 1,
        Expression
    }
}

/*
 * Lists five states numbered 0 to 4, so Validated is the default value.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum AIState
    {
        Validated,
        UserDefined,
        Pending,
        Updatable,
        Uncategorized
    }
}

/*
 * Result of a client action, from ActionUnknown at 0 up to ActionSucceeded at 3.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum ClientOperationState
    {
        ActionUnknown,
        ActionNotApplicable,
        ActionFailed,
        ActionSucceeded,
    }
}

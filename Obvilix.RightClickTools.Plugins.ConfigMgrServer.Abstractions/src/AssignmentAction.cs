/*
 * Names two assignment actions, Detect as 1 and Apply as 2; zero matches neither.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum AssignmentAction
    {
        Detect = 1,
        Apply = 2,
    }
}

/*
 * Assignment kinds with gaps: Unknown is -1, Baseline 0, Updates 1 and Application 2, then
 * UpdateGroup 5 and Policy 8.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum AssignmentType
    {
        Unknown = -1,
        Baseline,
        Updates,
        Application,
        UpdateGroup = 5,
        Policy = 8,
    }
}

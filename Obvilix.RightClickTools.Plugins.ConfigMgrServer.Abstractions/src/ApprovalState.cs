/*
 * Approval states are numbered from 1, so a default-initialized value of 0 matches no member.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum ApprovalState
    {
        Requested = 1,
        Canceled = 2,
        Denied = 3,
        Approved = 4,
    }
}

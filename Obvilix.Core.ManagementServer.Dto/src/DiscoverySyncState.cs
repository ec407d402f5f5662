/*
 * Stages of a discovery sync plus two failure outcomes; the explicit numbers fix each value
 * regardless of member order.
 */
namespace Obvilix.Core.ManagementServer.Dto
{
    public enum DiscoverySyncState
    {
        Complete = 0,
        Staging = 1,
        StagingFollowup = 2,
        FinalUpdate = 3,
        FinalInsert = 4,
        FinalDelete = 5,
        HierarchyLoad = 6,
        StagingCleanup = 7,
        Dedup = 8,
        ErrorThrown = 9,
        Interrupted = 10
    }
}

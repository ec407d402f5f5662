/*
 * Categories for grouping client-side filters: classification, deployment, or update group.
 */
namespace Obvilix.RightClickTools.Dto.DashboardResults
{
    public enum ClientSideFilterCategory
    {
        Classification,
        DeployedUpdates,
        SoftwareUpdateGroup,
    }
}

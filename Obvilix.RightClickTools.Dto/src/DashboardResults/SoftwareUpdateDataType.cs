/*
 * Numbers start at 1, so the default value 0 matches no named member.
 */
namespace Obvilix.RightClickTools.Dto.DashboardResults
{
    public enum SoftwareUpdateDataType
    {
        Device = 1,
        MissingUpdate = 2,
        SoftwareUpdateGroup = 3
    }
}

/*
 * Kinds of client-side filter. SoftwareUpdatesResults reads each filter's Value as a bool, a day
 * count or a group ID, depending on its kind.
 */
namespace Obvilix.RightClickTools.Dto
{
    public enum ClientSideFilterType
    {
        Updates,
        LimitToDeployedUpdates,
        Critical,
        Definition,
        Other,
        Security,
        UpdateRollups,
        UpdatesOlderThanDayCount,
        SoftwareUpdateGroup
    }
}

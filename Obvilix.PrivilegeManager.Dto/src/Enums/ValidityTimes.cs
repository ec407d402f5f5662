namespace Obvilix.PrivilegeManager.Dto.Enums
{
    /// <summary>
    /// How long an activation code keeps its account enabled once used.
    /// </summary>
    public enum ValidityTimes
    {
        Undefined = 0,
        SingleUse = 1
    }
}

namespace Obvilix.PrivilegeManager.Dto.Enums
{
    public enum TargetType
    {
        AllDevices = 1,
        DeviceGroup = 2,
        DeviceObject = 3,
        Domain = 4,
        OU = 5
    }
}

namespace Obvilix.PrivilegeManager.Dto
{
    /// <summary>
    /// A request an agent sends about its device.
    /// </summary>
    public interface IAgentRequest
    {
        string ComputerDomain { get; set; }
        string ComputerID { get; set; }
        string DeviceTenant { get; set; }
        string DeviceID { get; set; }
    }
}

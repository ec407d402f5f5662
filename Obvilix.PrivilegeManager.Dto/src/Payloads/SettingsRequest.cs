using Obvilix.PrivilegeManager.Dto.Enums;

namespace Obvilix.PrivilegeManager.Dto.Payloads
{
    /// <summary>
    /// Agent request for settings, identifying the agent by certificate and the device by domain,
    /// computer, tenant and device ids.
    /// </summary>
    public class SettingsRequest : IAgentRequest
    {
        public SettingsRequest() { }

        public string Certificate { get; set; }
        public string ComputerDomain { get; set; }
        public string ComputerID { get; set; }
        public string DeviceTenant { get; set; }
        public string DeviceID { get; set; }
    }
}

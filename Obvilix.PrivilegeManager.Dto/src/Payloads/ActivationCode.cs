/*
 * Request an agent sends when asking for an activation code. It describes the computer and its
 * domain, the device and tenant, the requesting user, and the chosen validity time. It also
 * carries the reason category and text, an optional temporary account name, an expiry number and
 * whether the account is a domain account.
 */
using Newtonsoft.Json;
using Obvilix.PrivilegeManager.Dto.Enums;

namespace Obvilix.PrivilegeManager.Dto.Payloads
{
    public class ActivationCode : IAgentRequest
    {
        public ActivationCode() { }

        public string AgentCertificate { get; set; }
        public string ComputerName { get; set; }
        public string ComputerDomain { get; set; }
        public string ComputerID { get; set; }
        public string DeviceTenant { get; set; }
        public string DeviceID { get; set; }
        public string UserName { get; set; }
        public string UserDomain { get; set; }
        public string UserID { get; set; }
        public ValidityTimes ValidityTime { get; set; }
        public string ReasonCategory { get; set; }
        public string Reason { get; set; }
        public string TemporaryAccountName { get; set; }
        public int Expires { get; set; }
        public bool IsDomainAccount { get; set; }
    }
}

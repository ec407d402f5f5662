using System.Collections.Generic;
using System.Management;
using MelvoTro.root.sms.site;

namespace Obvilix.Core.ConsoleExtension.Services
{
    /// <summary>
    /// Reads names and addresses of ConfigMgr devices.
    /// </summary>
    public interface IDeviceUtilities
    {
        string GetComputerFqdn(ManagementBaseObject managementBaseObject);

        string GetComputerFqdn(SMS_R_System smsRSystem);

        string GetComputerName(IDictionary<string, object?> obj, bool useFqdn);

        string GetComputerName(ManagementBaseObject obj, bool useFqdn);

        string GetComputerIp(ManagementBaseObject obj);

        string GetComputerIp(SMS_R_System smsRSystem);

        string GetComputerIp(IDictionary<string, object?> obj);

        bool ComputerRespondsToPing(string computerName);
    }
}

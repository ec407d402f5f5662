using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugins.WindowsSecurity.Abstractions
{
    public static class Parameters
    {
        public const string PlatformSecurityLevel = nameof(PlatformSecurityLevel);
        public const string LsaCfgFlags = nameof(LsaCfgFlags);
        public const string ForceClearAllowed = nameof(ForceClearAllowed);
        public const string PhysicalPresencePromptsAllowed = nameof(PhysicalPresencePromptsAllowed);
    }

    /// <summary>
    /// Virtualization-based security, Credential Guard, System Guard, TPM, Secure Boot and firewall of a
    /// device (registry and WMI); Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity runs these actions by name.
    /// </summary>
    [Plugin("WindowsSecurity")]
    public interface IWindowsSecurityPlugin : IObvilixServerPluginInterface
    {
        [DeviceAction(LicenseType.Enterprise, Name = nameof(GetVirtualizationBasedSecuritySettings), IsDestructive = false)]
        Task<VbsSettings> GetVirtualizationBasedSecuritySettings([InputParameter("ComputerName")] string ComputerName);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(GetAllVirtualizationBasedSecuritySettings), IsDestructive = false)]
        Task<AllVbsSettings> GetAllVirtualizationBasedSecuritySettings([InputParameter("ComputerName")] string ComputerName);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(EnableVirtualizationBasedSecurity))]
        Task EnableVirtualizationBasedSecurity([InputParameter("ComputerName")] string ComputerName, [InputParameter(Parameters.PlatformSecurityLevel)] PlatformSecurityFeatures platformSecurityLevel);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(GetCredentialGuardSettings), IsDestructive = false)]
        Task<LsaCfgFlags> GetCredentialGuardSettings([InputParameter("ComputerName")] string ComputerName);

        [DeviceAction(LicenseType.Enterprise, Name = "EnableCredentialGuardSettings")]
        Task EnableCredentialGuard([InputParameter("ComputerName")] string ComputerName, [InputParameter(Parameters.PlatformSecurityLevel)] PlatformSecurityFeatures platformSecurityLevel,
            [InputParameter(Parameters.LsaCfgFlags)] LsaCfgFlags lsaCfgFlags);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(GetSystemGuardSecureLaunchSettings), IsDestructive = false)]
        Task<Enabled> GetSystemGuardSecureLaunchSettings([InputParameter("ComputerName")] string ComputerName);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(EnableSystemGuardSecureLaunch))]
        Task EnableSystemGuardSecureLaunch([InputParameter("ComputerName")] string ComputerName, [InputParameter(Parameters.PlatformSecurityLevel)] PlatformSecurityFeatures platformSecurityLevel);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(GetTpmStatus), IsDestructive = false)]
        TPM GetTpmStatus([InputParameter("ComputerName")] string ComputerName);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(ClearTpm))]
        void ClearTpm([InputParameter("ComputerName")] string ComputerName);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(EnableTpmAutoProvisioning))]
        void EnableTpmAutoProvisioning([InputParameter("ComputerName")] string ComputerName);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(ProvisionTpm))]
        void ProvisionTpm([InputParameter("ComputerName")] string ComputerName, [InputParameter(Parameters.ForceClearAllowed)] bool ForceClearAllowed,
            [InputParameter(Parameters.PhysicalPresencePromptsAllowed)] bool PhysicalPresencePromptsAllowed);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(GetSecureBootStatus), IsDestructive = false)]
        Task<Enabled> GetSecureBootStatus([InputParameter("ComputerName")] string ComputerName);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(GetUefiSecureBootStatus), IsDestructive = false)]
        Task<UefiSecureBoot> GetUefiSecureBootStatus([InputParameter("ComputerName")] string ComputerName);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(GetWindowsFirewallProfiles), IsDestructive = false)]
        IEnumerable<WindowsFirewallProfile> GetWindowsFirewallProfiles([InputParameter("ComputerName")] string ComputerName);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(GetWindowsFirewallRules), IsDestructive = false)]
        IEnumerable<FirewallRule> GetWindowsFirewallRules([InputParameter("ComputerName")] string ComputerName);
    }
}

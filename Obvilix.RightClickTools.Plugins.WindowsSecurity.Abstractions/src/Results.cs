using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.WindowsSecurity.Abstractions
{
    [DataContract]
    public class VbsSettings : IObvilixPluginResult
    {
        [DataMember] public VbsEnabled EnableVirtualizationBasedSecurity { get; set; }
        [DataMember] public PlatformSecurityFeatures RequirePlatformSecurityFeatures { get; set; }
    }

    [DataContract]
    public class AllVbsSettings : VbsSettings
    {
        [DataMember] public LsaCfgFlags CredentialGuardEnabled { get; set; }
        [DataMember] public Enabled SystemGuardSecureLaunchEnabled { get; set; }
    }

    /// <summary>Win32_Tpm of a device.</summary>
    [DataContract]
    public class TPM : IObvilixPluginResult
    {
        [DataMember] public bool? IsActivated { get; set; }
        [DataMember] public bool? IsEnabled { get; set; }
        [DataMember] public bool? IsOwned { get; set; }
        [DataMember] public uint? ManufacturerId { get; set; }
        [DataMember] public string ManufacturerIdTxt { get; set; }
        [DataMember] public string ManufacturerVersion { get; set; }
        [DataMember] public string ManufacturerVersionFull20 { get; set; }
        [DataMember] public string ManufacturerVersionInfo { get; set; }
        [DataMember] public string PhysicalPresenceVersionInfo { get; set; }
        [DataMember] public string SpecVersion { get; set; }
        [DataMember] public bool? IsAutoProvisioningEnabled { get; set; }
        [DataMember] public bool? IsFips { get; set; }
        [DataMember] public bool? IsLockedOut { get; set; }
        [DataMember] public bool? IsOwnerClearDisabled { get; set; }
        [DataMember] public bool? IsOwnershipAllowed { get; set; }
        [DataMember] public bool? IsPhysicalClearDisabled { get; set; }
        [DataMember] public bool? IsReady { get; set; }
    }

    [DataContract]
    public class UefiSecureBoot : IObvilixPluginResult
    {
        [DataMember] public bool UefiEnabled { get; set; }
        [DataMember] public bool SecureBootEnabled { get; set; }
        [DataMember] public string BiosVersion { get; set; }
        [DataMember] public int? AvailableUpdates { get; set; }
        [DataMember] public string CertificateStatus { get; set; }
        [DataMember] public string ConfidenceLevel { get; set; }
        [DataMember] public int? UefiCa2023Error { get; set; }
        [DataMember] public int? UefiCa2023ErrorEvent { get; set; }
    }

    /// <summary>MSFT_NetFirewallProfile of a device.</summary>
    [DataContract]
    public class WindowsFirewallProfile : IObvilixPluginResult
    {
        [DataMember] public GpoBoolean? AllowInboundRules { get; set; }
        [DataMember] public GpoBoolean? AllowLocalFirewallRules { get; set; }
        [DataMember] public GpoBoolean? AllowLocalIPSecRules { get; set; }
        [DataMember] public GpoBoolean? AllowUnicastResponseToMulticast { get; set; }
        [DataMember] public GpoBoolean? AllowUserApps { get; set; }
        [DataMember] public GpoBoolean? AllowUserPorts { get; set; }
        [DataMember] public GpoBoolean? DefaultInboundAction { get; set; }
        [DataMember] public GpoBoolean? DefaultOutboundAction { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public string[] DisabledInterfaceAliases { get; set; }
        [DataMember] public string Caption { get; set; }
        [DataMember] public GpoBoolean? LogAllowed { get; set; }
        [DataMember] public GpoBoolean? LogBlocked { get; set; }
        [DataMember] public uint? LogMaxSizeKB { get; set; }
        [DataMember] public string LogFileName { get; set; }
        [DataMember] public GpoBoolean? LogIgnored { get; set; }
        [DataMember] public string ElementName { get; set; }
        [DataMember] public GpoBoolean? Enabled { get; set; }
        [DataMember] public GpoBoolean? EnableStealthModeForIPSec { get; set; }
        [DataMember] public string InstanceId { get; set; }
        [DataMember] public GpoBoolean? NotifyOnListen { get; set; }
        [DataMember] public string Name { get; set; }
    }

    /// <summary>MSFT_NetFirewallRule of a device.</summary>
    [DataContract]
    public class FirewallRule : IObvilixPluginResult
    {
        [DataMember] public RuleAction? Action { get; set; }
        [DataMember] public string Caption { get; set; }
        [DataMember] public string CommonName { get; set; }
        [DataMember] public uint? ConditionListType { get; set; }
        [DataMember] public string CreationClassName { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public Direction? Direction { get; set; }
        [DataMember] public string DisplayGroup { get; set; }
        [DataMember] public string DisplayName { get; set; }
        [DataMember] public EdgeTraversalHandling? EdgeTraversalPolicy { get; set; }
        [DataMember] public string ElementName { get; set; }
        [DataMember] public RuleEnabled? Enabled { get; set; }
        [DataMember] public Enforcement EnforcementStatus { get; set; }
        [DataMember] public uint? ExecutionStrategy { get; set; }
        [DataMember] public string InstanceId { get; set; }
        [DataMember] public bool? LocalOnlyMapping { get; set; }
        [DataMember] public bool? LooseSourceMapping { get; set; }
        [DataMember] public bool? Mandatory { get; set; }
        [DataMember] public string Owner { get; set; }
        [DataMember] public string[] Platforms { get; set; }
        [DataMember] public uint? PolicyDecisionStrategy { get; set; }
        [DataMember] public string[] PolicyKeywords { get; set; }
        [DataMember] public string[] PolicyRoles { get; set; }
        [DataMember] public string PolicyRuleName { get; set; }
        [DataMember] public string PolicyStoreSource { get; set; }
        [DataMember] public uint? PolicyStoreSourceType { get; set; }
        [DataMember] public PrimaryStatus? PrimaryStatus { get; set; }
        [DataMember] public uint? Priority { get; set; }
        [DataMember] public Profiles? Profiles { get; set; }
        [DataMember] public string RuleGroup { get; set; }
        [DataMember] public string RuleUsage { get; set; }
        [DataMember] public uint? SequencedActions { get; set; }
        [DataMember] public string Status { get; set; }
        [DataMember] public uint? StatusCode { get; set; }
    }
}

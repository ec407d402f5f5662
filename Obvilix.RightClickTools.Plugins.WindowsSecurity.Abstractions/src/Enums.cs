using System;

namespace Obvilix.RightClickTools.Plugins.WindowsSecurity.Abstractions
{
    /// <summary>DeviceGuard EnableVirtualizationBasedSecurity.</summary>
    public enum VbsEnabled
    {
        DISABLED = 0,
        ENABLED = 1,
        Enabled = ENABLED
    }

    /// <summary>DeviceGuard RequirePlatformSecurityFeatures.</summary>
    public enum PlatformSecurityFeatures
    {
        None = 0,
        SecureBoot = 1,
        SecureBootAndDma = 3
    }

    /// <summary>Lsa LsaCfgFlags (Credential Guard).</summary>
    public enum LsaCfgFlags
    {
        DISABLED = 0,
        EnabledWithUEFILock = 1,
        EnabledWithoutLock = 2
    }

    /// <summary>A registry switch such as SystemGuard Enabled or UEFISecureBootEnabled.</summary>
    public enum Enabled
    {
        DISABLED = 0,
        ENABLED = 1,
        Enabled = ENABLED
    }

    /// <summary>MSFT_NetFirewallProfile GpoBoolean values.</summary>
    public enum GpoBoolean : ushort
    {
        False = 0,
        True = 1,
        NotConfigured = 2
    }

    /// <summary>MSFT_NetFirewallRule Action.</summary>
    public enum RuleAction : ushort
    {
        NotConfigured = 0,
        Allow = 2,
        AllowBypass = 3,
        Block = 4
    }

    /// <summary>MSFT_NetFirewallRule Direction.</summary>
    public enum Direction : ushort
    {
        Inbound = 1,
        Outbound = 2
    }

    /// <summary>MSFT_NetFirewallRule EdgeTraversalPolicy.</summary>
    public enum EdgeTraversalHandling : ushort
    {
        Block = 0,
        Allow = 1,
        DeferToUser = 2,
        DeferToApp = 3
    }

    /// <summary>MSFT_NetFirewallRule Enabled.</summary>
    public enum RuleEnabled : ushort
    {
        True = 1,
        False = 2
    }

    /// <summary>MSFT_NetFirewallRule PrimaryStatus.</summary>
    public enum PrimaryStatus : ushort
    {
        Unknown = 0,
        OK = 1,
        Degraded = 2,
        Error = 3
    }

    /// <summary>MSFT_NetFirewallRule Profiles (0: any).</summary>
    [Flags]
    public enum Profiles : ushort
    {
        Any = 0,
        Domain = 1,
        Private = 2,
        Public = 4
    }

    /// <summary>MSFT_NetFirewallRule EnforcementStatus codes; a rule's codes are combined into one value.</summary>
    [Flags]
    public enum Enforcement : ushort
    {
        None = 0,
        Full = 1,
        FirewallOffInProfile = 2,
        CategoryOff = 3,
        DisabledObject = 4,
        InactiveProfile = 5,
        LocalAddressResolutionEmpty = 6,
        RemoteAddressResolutionEmpty = 7,
        LocalPortResolutionEmpty = 8,
        RemotePortResolutionEmpty = 9,
        InterfaceResolutionEmpty = 10,
        ApplicationResolutionEmpty = 11,
        RemoteMachineEmpty = 12,
        RemoteUserEmpty = 13,
        LocalGlobalOpenPortsDisallowed = 14,
        LocalAuthorizedApplicationsDisallowed = 15,
        LocalFirewallRulesDisallowed = 16,
        LocalConsecRulesDisallowed = 17,
        NotTargetPlatform = 18,
        OptimizedOut = 19,
        LocalUserEmpty = 20,
        TransportMachinesEmpty = 21,
        TunnelMachinesEmpty = 22,
        TupleResolutionEmpty = 23
    }
}

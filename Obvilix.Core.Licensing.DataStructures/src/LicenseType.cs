using System;

namespace Obvilix.Core.Licensing.DataStructures
{
    /// <summary>
    /// Licence types as flags. A licence names the flags it grants (ObvilixLicense.LicenseType); a
    /// plug-in action names the flags any one of which lets it run (ActionAttribute), and the
    /// licence managers report one ObvilixLicenseTypeStatus per flag.
    /// </summary>
    /// <remarks>
    /// Every name has its own value, also where two parts seem to use two names for one product
    /// (noted below): the licence managers (Obvilix.Core.LicenseManager LicenseManagerInternal.GetLicenseStatusAsync, Obvilix.Core.Agent
    /// OfflineLicenseProvider) key a Dictionary by every value Enum.GetValues returns, and a
    /// shared value would make Dictionary.Add throw. None is 0, so HasFlag(None) holds for every
    /// licence and the managers always report a None status; Obvilix.Core.Agent LicenseProvider skips it.
    /// More than 32 names are in use, hence the long base type.
    /// </remarks>
    [Flags]
    public enum LicenseType : long
    {
        None = 0,

        // Products a licence is issued for.
        /// <summary>Right Click Tools Enterprise; read as (LicenseType)1 by Obvilix.RightClickTools.Plugin.Device.ClientTools.</summary>
        Enterprise = 1L << 0,
        /// <summary>Right Click Tools Community (free edition).</summary>
        Community = 1L << 1,
        EndpointInsights = 1L << 2,
        /// <summary>Kiosk Manager as the management server names it (Obvilix.Core.ManagementServer.Dto); the device side says Kiosk.</summary>
        KioskManager = 1L << 3,
        /// <summary>Kiosk Manager as the device (Configurator) and its plug-in actions (Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions) name it.</summary>
        Kiosk = 1L << 4,
        PrivilegeManager = 1L << 5,
        ShiftLeft = 1L << 6,
        /// <summary>A console-extension-only licence; grants only actions marked exactly ConsoleExtension (Obvilix.Core.ConsoleExtension PermissionService).</summary>
        ConsoleExtension = 1L << 7,
        /// <summary>Console licence, full (Obvilix.Core.ConsoleExtension LicenseCache).</summary>
        FullConsole = 1L << 8,
        /// <summary>Console licence, trial (Obvilix.Core.ConsoleExtension LicenseCache).</summary>
        TrialConsole = 1L << 9,
        /// <summary>Console licence read by the community banner (Obvilix.Core.ConsoleExtension).</summary>
        RalriLorConsole = 1L << 10,
        /// <summary>Console extensions licence read by the settings page (Obvilix.Core.ConsoleExtension).</summary>
        ObvilixConsoleExtensions = 1L << 11,
        /// <summary>Browser extension licence (Obvilix.Core.ConsoleExtension through ObvilixLicenseType).</summary>
        ObvilixBrowserExtension = 1L << 12,
        /// <summary>Agent licence; Obvilix.Core.Agent.WmiUtilities checks it for Endpoint Insights where Obvilix.Agent.EndpointInsights.WmiUtilities checks EndpointInsights.</summary>
        Agent = 1L << 13,
        /// <summary>Obvilix.Core.Agent.WmiUtilities's name for the Enterprise check that Obvilix.Agent.EndpointInsights.WmiUtilities makes with Enterprise.</summary>
        EnterpriseLicense = 1L << 14,
        /// <summary>Endpoint Insights evaluation (Obvilix.EndpointInsights.ConsoleExtension chooses the licensed view with it).</summary>
        Evaluation = 1L << 15,
        /// <summary>Endpoint Insights platform actions (Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions).</summary>
        Platform = 1L << 16,
        /// <summary>Endpoint Insights licensing count action (Obvilix.Core.Plugins.ConfigMgrServer.Abstractions).</summary>
        Insights = 1L << 17,

        // Tiers that plug-in actions require.
        Basic = 1L << 18,
        Standard = 1L << 19,
        Advanced = 1L << 20,
        Automation = 1L << 21,
        Free = 1L << 22,
        NoLicense = 1L << 23,
        ClientServer = 1L << 24,
        Client = 1L << 25,
        Pro = 1L << 26,
        Professional = 1L << 27,
        Premium = 1L << 28,
        Light = 1L << 29,
        ServerStandard = 1L << 30,
        /// <summary>Obvilix.Core.Plugins.ConfigMgrServer.Abstractions uses Discovery and Discover side by side.</summary>
        Discovery = 1L << 31,
        Discover = 1L << 32,
        Full = 1L << 33,
        Core = 1L << 34,
        Essential = 1L << 35,
        Saas = 1L << 36,
        Obvilix = 1L << 37,
        RCT = 1L << 38,
        Auto = 1L << 39,
        /// <summary>Service connection tests (Obvilix.Core.Plugins.ActiveDirectory.Abstractions).</summary>
        Undefined = 1L << 40,
        /// <summary>Service connection tests (Obvilix.Core.Plugins.AzureActiveDirectory.Abstractions).</summary>
        NoVerification = 1L << 41,

        /// <summary>Every flag above: an action marked All runs under any licence type.</summary>
        All = (1L << 42) - 1,
    }
}

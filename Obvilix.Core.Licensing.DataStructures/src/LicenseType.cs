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
    /// (noted below): the licence managers (024 LicenseManagerInternal.GetLicenseStatusAsync, 034
    /// OfflineLicenseProvider) key a Dictionary by every value Enum.GetValues returns, and a
    /// shared value would make Dictionary.Add throw. None is 0, so HasFlag(None) holds for every
    /// licence and the managers always report a None status; 034 LicenseProvider skips it.
    /// More than 32 names are in use, hence the long base type.
    /// </remarks>
    [Flags]
    public enum LicenseType : long
    {
        None = 0,

        // Products a licence is issued for.
        /// <summary>Right Click Tools Enterprise; read as (LicenseType)1 by 119.</summary>
        Enterprise = 1L << 0,
        /// <summary>Right Click Tools Community (free edition).</summary>
        Community = 1L << 1,
        EndpointInsights = 1L << 2,
        /// <summary>Kiosk Manager as the management server names it (072); the device side says Kiosk.</summary>
        KioskManager = 1L << 3,
        /// <summary>Kiosk Manager as the device (076 Configurator) and its plug-in actions (033) name it.</summary>
        Kiosk = 1L << 4,
        PrivilegeManager = 1L << 5,
        ShiftLeft = 1L << 6,
        /// <summary>A console-extension-only licence; grants only actions marked exactly ConsoleExtension (085 PermissionService).</summary>
        ConsoleExtension = 1L << 7,
        /// <summary>Console licence, full (085 LicenseCache).</summary>
        FullConsole = 1L << 8,
        /// <summary>Console licence, trial (085 LicenseCache).</summary>
        TrialConsole = 1L << 9,
        /// <summary>Console licence read by the community banner (085).</summary>
        RalriLorConsole = 1L << 10,
        /// <summary>Console extensions licence read by the settings page (085).</summary>
        ObvilixConsoleExtensions = 1L << 11,
        /// <summary>Browser extension licence (085 through ObvilixLicenseType).</summary>
        ObvilixBrowserExtension = 1L << 12,
        /// <summary>Agent licence; 082 checks it for Endpoint Insights where 079 checks EndpointInsights.</summary>
        Agent = 1L << 13,
        /// <summary>082's name for the Enterprise check that 079 makes with Enterprise.</summary>
        EnterpriseLicense = 1L << 14,
        /// <summary>Endpoint Insights evaluation (042 chooses the licensed view with it).</summary>
        Evaluation = 1L << 15,
        /// <summary>Endpoint Insights platform actions (036).</summary>
        Platform = 1L << 16,
        /// <summary>Endpoint Insights licensing count action (089).</summary>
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
        /// <summary>089 uses Discovery and Discover side by side.</summary>
        Discovery = 1L << 31,
        Discover = 1L << 32,
        Full = 1L << 33,
        Core = 1L << 34,
        Essential = 1L << 35,
        Saas = 1L << 36,
        Obvilix = 1L << 37,
        RCT = 1L << 38,
        Auto = 1L << 39,
        /// <summary>Service connection tests (009).</summary>
        Undefined = 1L << 40,
        /// <summary>Service connection tests (007).</summary>
        NoVerification = 1L << 41,

        /// <summary>Every flag above: an action marked All runs under any licence type.</summary>
        All = (1L << 42) - 1,
    }
}

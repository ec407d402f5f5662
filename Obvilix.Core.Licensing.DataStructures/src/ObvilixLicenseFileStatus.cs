namespace Obvilix.Core.Licensing.DataStructures
{
    /// <summary>
    /// Status of one licence type. The parts name the same states differently; each name below
    /// that another part uses for the same state carries that state's value.
    /// </summary>
    public enum ObvilixLicenseFileStatus
    {
        /// <summary>No licence of the type was found (Obvilix.Core.LicenseManager).</summary>
        NotInstalled = 0,
        /// <summary>Configurator's starting value when no status of the type is found.</summary>
        NotActivated = NotInstalled,

        /// <summary>Signature good and not expiring within 30 days (Obvilix.Core.Agent).</summary>
        Valid = 1,
        /// <summary>Obvilix.Core.LicenseManager's name for Valid: the licence is usable, activation may still be under way.</summary>
        Activating = Valid,
        /// <summary>Obvilix.Core.ConsoleExtension PermissionService pairs it with Expired where the comment says Valid.</summary>
        Good = Valid,
        /// <summary>Obvilix.Core.ConsoleExtension ILicenseProviderExtension.</summary>
        Licensed = Valid,
        /// <summary>Obvilix.RightClickTools.ConsoleExtension, paired with GracePeriod as Obvilix.Core.ConsoleExtension pairs Valid with Trial.</summary>
        Ok = Valid,

        /// <summary>Obvilix.Core.LicenseManager's name: signature good, expires within 30 days.</summary>
        Trial = 2,
        /// <summary>Obvilix.Core.Agent's name for Trial.</summary>
        ExpirationPending = Trial,
        /// <summary>Obvilix.Core.ConsoleExtension LicenseUpdateCheckerHostedService.</summary>
        PendingExpiration = Trial,
        /// <summary>Obvilix.Core.ConsoleExtension ILicenseProviderExtension.</summary>
        TrialLicensed = Trial,
        /// <summary>Obvilix.Core.ConsoleExtension LicensingViewModel, paired with Valid.</summary>
        Pending = Trial,
        /// <summary>Obvilix.RightClickTools.ConsoleExtension, paired with Ok.</summary>
        GracePeriod = Trial,
        /// <summary>Configurator, paired with Valid as the other statuses it accepts.</summary>
        Inactive = Trial,

        /// <summary>Past its expiration date, or no expiration date.</summary>
        Expired = 3,
        /// <summary>The signature does not verify.</summary>
        Invalid = 4,
        /// <summary>Reported by the management server; Obvilix.Core.Agent LicenseStatus accepts it with Valid.</summary>
        OutsideLicenseUseRange = 5,
    }
}

namespace Obvilix.Core.Licensing.DataStructures
{
    /// <summary>
    /// Status of one licence type. The parts name the same states differently; each name below
    /// that another part uses for the same state carries that state's value.
    /// </summary>
    public enum ObvilixLicenseFileStatus
    {
        /// <summary>No licence of the type was found (024).</summary>
        NotInstalled = 0,
        /// <summary>076's starting value when no status of the type is found.</summary>
        NotActivated = NotInstalled,

        /// <summary>Signature good and not expiring within 30 days (034).</summary>
        Valid = 1,
        /// <summary>024's name for Valid: the licence is usable, activation may still be under way.</summary>
        Activating = Valid,
        /// <summary>085 PermissionService pairs it with Expired where the comment says Valid.</summary>
        Good = Valid,
        /// <summary>085 ILicenseProviderExtension.</summary>
        Licensed = Valid,
        /// <summary>117, paired with GracePeriod as 085 pairs Valid with Trial.</summary>
        Ok = Valid,

        /// <summary>024's name: signature good, expires within 30 days.</summary>
        Trial = 2,
        /// <summary>034's name for Trial.</summary>
        ExpirationPending = Trial,
        /// <summary>085 LicenseUpdateCheckerHostedService.</summary>
        PendingExpiration = Trial,
        /// <summary>085 ILicenseProviderExtension.</summary>
        TrialLicensed = Trial,
        /// <summary>085 LicensingViewModel, paired with Valid.</summary>
        Pending = Trial,
        /// <summary>117, paired with Ok.</summary>
        GracePeriod = Trial,
        /// <summary>076, paired with Valid as the other statuses it accepts.</summary>
        Inactive = Trial,

        /// <summary>Past its expiration date, or no expiration date.</summary>
        Expired = 3,
        /// <summary>The signature does not verify.</summary>
        Invalid = 4,
        /// <summary>Reported by the management server; 034 LicenseStatus accepts it with Valid.</summary>
        OutsideLicenseUseRange = 5,
    }
}

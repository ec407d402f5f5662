/*
 * String keys for the MBAM plugin: action names in Actions and parameter or setting names in
 * Parameters. Each value is produced with nameof, so it always equals its constant's own
 * identifier.
 */
namespace Obvilix.RightClickTools.Plugins.MBAM.Abstractions
{
    /// <summary>
    /// These constants are the Name values on the action attributes in IMbamPlugin, so renaming one
    /// also changes the registered action string.
    /// </summary>
    public static class Actions
    {
        public const string GetRecoveryKeysForDevice = nameof(GetRecoveryKeysForDevice);
        public const string GetTPMHash = nameof(GetTPMHash);
        public const string GetTPMHashForUser = nameof(GetTPMHashForUser);
        public const string GetMBAMCompliance = nameof(GetMBAMCompliance);
        public const string GetMBAMComplianceForAllMachines = nameof(GetMBAMComplianceForAllMachines);
        public const string GetMachinesWithMBAMKeys = nameof(GetMachinesWithMBAMKeys);
        /// <summary>
        /// Kept as a separate name so both machine-listing actions can be declared side by side
        /// with different result types.
        /// </summary>
        public const string GetMachinesWithMBAMKeys_v2 = nameof(GetMachinesWithMBAMKeys_v2);
    }
    /// <summary>
    /// Only BitLockerSearchMBAM is referenced in the shown code, as the setting name on
    /// IMbamPlugin.
    /// </summary>
    public static class Parameters
    {
        public const string RecoveryKeyId = nameof(RecoveryKeyId);
        public const string Reason = nameof(Reason);
        public const string UserName = nameof(UserName);
        public const string UserDomain = nameof(UserDomain);
        public const string MachineDomain = nameof(MachineDomain);
        public const string PartialRecoveryKeyId = nameof(PartialRecoveryKeyId);
        public const string RecoveryKey = nameof(RecoveryKey);
        public const string VolumeGuid = nameof(VolumeGuid);
        public const string LastUpdateTime = nameof(LastUpdateTime);
        public const string TpmPasswordHash = nameof(TpmPasswordHash);
        public const string VolumeLastUpdateTime = nameof(VolumeLastUpdateTime);
        public const string RecoveryKeyLastUpdateTime = nameof(RecoveryKeyLastUpdateTime);
        public const string MbamCompliance = nameof(MbamCompliance);
        /// <summary>
        /// Used as the Name of the Boolean setting declared on IMbamPlugin, so its text is the
        /// stored setting key.
        /// </summary>
        public const string BitLockerSearchMBAM = nameof(BitLockerSearchMBAM);
    }
}

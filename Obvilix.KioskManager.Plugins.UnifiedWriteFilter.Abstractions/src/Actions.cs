/*
 * Holds the action names as string constants. IUnifiedWriteFilterPlugin passes them to its
 * DeviceAction and ServerAction attributes, so each name is tied to one interface method. Each
 * value is spelled exactly as its identifier. The string, not the identifier, is what the
 * attribute carries, so changing a value renames that action for everything that looks it up by
 * name.
 */
namespace Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions
{
    /// <summary>
    /// Static and holding only const fields, so the values are compiled into the code that
    /// references them. Another assembly picks up a changed value only when it is rebuilt.
    /// </summary>
    public static class Actions
    {
        public const string GetUnifiedWriteFilterFeatureStatus = "GetUnifiedWriteFilterFeatureStatus";

        public const string InstallUnifiedWriteFilter = "InstallUnifiedWriteFilter";
        public const string RemoveUnifiedWriteFilter = "RemoveUnifiedWriteFilter";
        public const string EnableUnifiedWriteFilter = "EnableUnifiedWriteFilter";
        public const string DisableUnifiedWriteFilter = "DisableUnifiedWriteFilter";
        /// <summary>
        /// The value is spelled exactly as the identifier and the interface method,
        /// ResetUnifedWriteFilterSettings. It must stay the same character for character, or the
        /// attribute and any caller using the old string stop matching.
        /// </summary>
        public const string ResetUnifedWriteFilterSettings = "ResetUnifedWriteFilterSettings";
        public const string GetWriteFilterStatus = "GetWriteFilterStatus";
        public const string ShutdownSystem = "ShutdownSystem";
        public const string RestartSystem = "RestartSystem";
        public const string UseDiskOverlay = "UseDiskOverlay";
        public const string UseRamOverlay = "UseRamOverlay";
        public const string SetOverlayType = "SetOverlayType";
        public const string SetMaximumOverlaySize = "SetMaximumOverlaySize";
        public const string SetOverlayCriticalThreshold = "SetOverlayCriticalThreshold";
        public const string SetOverlayWarningThreshold = "SetOverlayWarningThreshold";
        public const string GetOverlayConfiguration = "GetOverlayConfiguration";
        public const string EnableServicing = "EnableServicing";
        public const string DisableServicing = "DisableServicing";
        public const string UpdateWindows = "UpdateWindows";
        public const string AddRegistryExclusions = "AddRegistryExclusions";
        public const string RemoveRegistryExclusion = "RemoveRegistryExclusion";
        public const string RemoveAllRegistryExclusions = "RemoveAllRegistryExclusions";
        public const string GetRegistryExclusions = "GetRegistryExclusions";
        /// <summary>
        /// Bound to the interface method FindExclusion. It is the only action here whose method
        /// name differs from its action name.
        /// </summary>
        public const string FindRegistrExclusion = "FindRegistrExclusion";
        public const string CommitRegistryValues = "CommitRegistryValues";
        public const string CommitRegistryDeletion = "CommitRegistryDeletion";
        public const string ProtectVolume = "ProtectVolume";
        public const string ProtectAllVolumes = "ProtectAllVolumes";
        public const string UnprotectVolume = "UnprotectVolume";
        public const string VolumeIsProtected = "VolumeIsProtected";
        public const string EnableBindByDriveLetter = "EnableBindByDriveLetter";
        public const string DisableBindByDriveLetter = "DisableBindByDriveLetter";
        public const string AddFileExclusions = "AddFileExclusions";
        public const string RemoveFileExclusions = "RemoveFileExclusions";
        public const string RemoveAllFileExclusions = "RemoveAllFileExclusions";
        public const string FindFileExclusions = "FindFileExclusions";
        public const string CommitFiles = "CommitFiles";
        public const string CommitFileDeletions = "CommitFileDeletions";
        public const string GetFileExclusions = "GetFileExclusions";
        public const string ConfigureUnifiedWriteFilter = "ConfigureUnifiedWriteFilter";
        /// <summary>
        /// ApplyProfile is the only profile action declared as a DeviceAction. SaveProfile,
        /// DeleteProfile and ListProfiles are used as ServerAction names and take no computer name.
        /// </summary>
        public const string ApplyProfile = "ApplyProfile";
        public const string ListProfiles = "ListProfiles";
        public const string SaveProfile = "SaveProfile";
        public const string DeleteProfile = "DeleteProfile";
        public const string RenameProfile = "RenameProfile";
        
    }
}

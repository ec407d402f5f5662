/*
 * Declares the contract of the UnifiedWriteFilter plugin. Each method carries an action attribute
 * that names one Actions constant and is tagged with LicenseType.Kiosk, and its parameters carry
 * the InputParameter names under which callers supply values. SaveProfile, DeleteProfile and
 * ListProfiles are ServerActions with no computer name; every other action is a DeviceAction whose
 * first parameter is bound as ComputerName. Only the four profile methods return Task, and the
 * rest return synchronously, with OutputParameter attributes naming the outputs for several of
 * them. GetWriteFilterStatus and GetOverlayConfiguration return types that keep current-session
 * and next-session values apart.
 */
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;
using Obvilix.Core.DataStructures;

namespace Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions
{
    /// <summary>
    /// Tags the interface with the plugin name UnifiedWriteFilter, so every action declared below
    /// belongs to that one plugin.
    /// </summary>
    [Plugin("UnifiedWriteFilter")]
    public interface IUnifiedWriteFilterPlugin : IObvilixServerPluginInterface
    {
        #region Profile Stuff

        /// <summary>
        /// Declared as a device action even though it deals with profiles. It takes the target
        /// computer plus a ProfileID Guid, the same type as UnifiedWriteFilterProfile.Guid.
        /// </summary>
        [DeviceAction(LicenseType.Kiosk, Name = Actions.ApplyProfile)]
        Task ApplyProfile([InputParameter("ComputerName")] string computerName, [InputParameter("ProfileID")] Guid id);

        /// <summary>
        /// Takes the whole profile under the input name Profile. The profile type also has
        /// Serialize and Deserialize helpers for a string form.
        /// </summary>
        [ServerAction(LicenseType.Kiosk, Name = Actions.SaveProfile)]
        Task SaveProfile([InputParameter("Profile")] UnifiedWriteFilterProfile profile);

        [ServerAction(LicenseType.Kiosk, Name = Actions.DeleteProfile)]
        Task DeleteProfile([InputParameter("ProfileID")] Guid id);

        [ServerAction(LicenseType.Kiosk, Name = Actions.ListProfiles)]
        Task<IEnumerable<UnifiedWriteFilterProfile>> ListProfiles();

        #endregion Profile Stuff

        #region UWF Feature Management

        /// <summary>
        /// Returns UwfInstallState, whose members start at 1, so a zero value matches no named
        /// state.
        /// </summary>
        [DeviceAction(LicenseType.Kiosk, Name = Actions.GetUnifiedWriteFilterFeatureStatus)]
        UwfInstallState GetUnifiedWriteFilterFeatureStatus([InputParameter("ComputerName")] string computerName);

        /// <summary>
        /// Returns a uint declared as the ProcessID output. WaitForExit defaults to false and
        /// Timeout to 120, so a caller that supplies only ComputerName gets those values.
        /// </summary>
        [DeviceAction(LicenseType.Kiosk, Name = Actions.InstallUnifiedWriteFilter)]
        [OutputParameter("ProcessID", typeof(uint))]
        uint InstallUnifiedWriteFilter([InputParameter("ComputerName")] string computerName, [InputParameter("WaitForExit")] bool waitForExit = false, [InputParameter("Timeout")] int timeout = 120);

        /// <summary>
        /// Mirrors InstallUnifiedWriteFilter, with the same ProcessID output and the same
        /// WaitForExit and Timeout defaults.
        /// </summary>
        [DeviceAction(LicenseType.Kiosk, Name = Actions.RemoveUnifiedWriteFilter)]
        [OutputParameter("ProcessID", typeof(uint))]
        uint RemoveUnifiedWriteFilter([InputParameter("ComputerName")] string computerName, [InputParameter("WaitForExit")] bool waitForExit = false, [InputParameter("Timeout")] int timeout = 120);

        [DeviceAction(LicenseType.Kiosk, Name = Actions.EnableUnifiedWriteFilter)]
        void EnableUnifiedWriteFilter([InputParameter("ComputerName")] string computerName);

        [DeviceAction(LicenseType.Kiosk, Name = Actions.DisableUnifiedWriteFilter)]
        void DisableUnifiedWriteFilter([InputParameter("ComputerName")] string computerName);

        [DeviceAction(LicenseType.Kiosk, Name = Actions.ResetUnifedWriteFilterSettings)]
        void ResetUnifedWriteFilterSettings([InputParameter("ComputerName")] string computerName);

        /// <summary>
        /// Returns both CurrentEnabled and NextEnabled in one result, so a caller can compare the
        /// two flags.
        /// </summary>
        [DeviceAction(LicenseType.Kiosk, Name = Actions.GetWriteFilterStatus)]
        UnifiedWriteFilterStatus GetWriteFilterStatus([InputParameter("ComputerName")] string computerName);

        [DeviceAction(LicenseType.Kiosk, Name = Actions.ShutdownSystem)]
        void ShutdownSystem([InputParameter("ComputerName")] string computerName);

        [DeviceAction(LicenseType.Kiosk, Name = Actions.RestartSystem)]
        void RestartSystem([InputParameter("ComputerName")] string computerName);

        /// <summary>
        /// UseDiskOverlay and UseRamOverlay each cover one OverlayType member. SetOverlayType below
        /// takes the member as input under the name Type.
        /// </summary>
        [DeviceAction(LicenseType.Kiosk, Name = Actions.UseDiskOverlay)]
        void UseDiskOverlay([InputParameter("ComputerName")] string computerName);

        [DeviceAction(LicenseType.Kiosk, Name = Actions.UseRamOverlay)]
        void UseRamOverlay([InputParameter("ComputerName")] string computerName);

        [DeviceAction(LicenseType.Kiosk, Name = Actions.SetOverlayType)]
        void SetOverlayType([InputParameter("ComputerName")] string computerName, [InputParameter("Type")] OverlayType overlayType);

        /// <summary>
        /// MaximumSize, and the two threshold setters that take Size, are uint, so a negative value
        /// cannot be passed.
        /// </summary>
        [DeviceAction(LicenseType.Kiosk, Name = Actions.SetMaximumOverlaySize)]
        void SetMaximumOverlaySize([InputParameter("ComputerName")] string computerName, [InputParameter("MaximumSize")] uint size);

        [DeviceAction(LicenseType.Kiosk, Name = Actions.SetOverlayCriticalThreshold)]
        void SetOverlayCriticalThreshold([InputParameter("ComputerName")] string computerName, [InputParameter("Size")] uint size);

        [DeviceAction(LicenseType.Kiosk, Name = Actions.SetOverlayWarningThreshold)]
        void SetOverlayWarningThreshold([InputParameter("ComputerName")] string computerName, [InputParameter("Size")] uint size);

        /// <summary>
        /// Returns the current and the next SessionConfiguration, each with a Type and a nullable
        /// MaximumSize.
        /// </summary>
        [DeviceAction(LicenseType.Kiosk, Name = Actions.GetOverlayConfiguration)]
        OverlayConfiguration GetOverlayConfiguration([InputParameter("ComputerName")] string computerName);

        #endregion UWF Feature Management

        #region Servicing

        [DeviceAction(LicenseType.Kiosk, Name = Actions.EnableServicing)]
        void EnableServicing([InputParameter("ComputerName")] string computerName);

        [DeviceAction(LicenseType.Kiosk, Name = Actions.DisableServicing)]
        void DisableServicing([InputParameter("ComputerName")] string computerName);

        [DeviceAction(LicenseType.Kiosk, Name = Actions.UpdateWindows)]
        void UpdateWindows([InputParameter("ComputerName")] string computerName);

        #endregion Servicing

        #region Registry Exclusions

        /// <summary>
        /// Takes many keys under RegistryKeys and reports through ObvilixResult&lt;string&gt;
        /// items. RemoveRegistryExclusion below takes a single RegistryKey and returns nothing.
        /// </summary>
        [DeviceAction(LicenseType.Kiosk, Name = Actions.AddRegistryExclusions)]
        IEnumerable<ObvilixResult<string>> AddRegistryExclusions([InputParameter("ComputerName")] string computerName, [InputParameter("RegistryKeys")] IEnumerable<string> registryKeys);

        [DeviceAction(LicenseType.Kiosk, Name = Actions.RemoveRegistryExclusion)]
        void RemoveRegistryExclusion([InputParameter("ComputerName")] string computerName, [InputParameter("RegistryKey")] string registryKey);

        [DeviceAction(LicenseType.Kiosk, Name = Actions.RemoveAllRegistryExclusions)]
        IEnumerable<ObvilixResult<string>> RemoveAllRegistryExclusions([InputParameter("ComputerName")] string computerName);

        /// <summary>
        /// Each returned string is declared as the RegistryKey output.
        /// </summary>
        [DeviceAction(LicenseType.Kiosk, Name = Actions.GetRegistryExclusions)]
        [OutputParameter("RegistryKey", typeof(string))]
        IEnumerable<string> GetRegistryExclusions([InputParameter("ComputerName")] string computerName);

        /// <summary>
        /// The method is FindExclusion, but its action is FindRegistrExclusion. It returns
        /// string-keyed dictionaries and declares RegistryKey (string) and Found (bool) as its
        /// outputs.
        /// </summary>
        [DeviceAction(LicenseType.Kiosk, Name = Actions.FindRegistrExclusion)]
        [OutputParameter("RegistryKey", typeof(string))]
        [OutputParameter("Found", typeof(bool))]
        IEnumerable<IDictionary<string, object>> FindExclusion([InputParameter("ComputerName")] string computerName, [InputParameter("RegistryKey")] string registryKey);

        /// <summary>
        /// CommitRegistryValues and CommitRegistryDeletion share one signature: a single
        /// RegistryKey plus a List&lt;string&gt; of RegistryValues, reported as
        /// ObvilixResult&lt;string&gt; items.
        /// </summary>
        [DeviceAction(LicenseType.Kiosk, Name = Actions.CommitRegistryValues)]
        IEnumerable<ObvilixResult<string>> CommitRegistryValues([InputParameter("ComputerName")] string computerName, [InputParameter("RegistryKey")] string registryKey, [InputParameter("RegistryValues")] List<string> registryValues);

        [DeviceAction(LicenseType.Kiosk, Name = Actions.CommitRegistryDeletion)]
        IEnumerable<ObvilixResult<string>> CommitRegistryDeletion([InputParameter("ComputerName")] string computerName, [InputParameter("RegistryKey")] string registryKey, [InputParameter("RegistryValues")] List<string> registryValues);

        #endregion Registry Exclusions

        #region Volume Management

        /// <summary>
        /// Returns a string declared as the Message output. UnprotectVolume, VolumeIsProtected and
        /// the two bind methods take the same computer-name and volume pair.
        /// </summary>
        [DeviceAction(LicenseType.Kiosk, Name = Actions.ProtectVolume)]
        [OutputParameter("Message")]
        string ProtectVolume([InputParameter("ComputerName")] string computerName, string Volume);

        /// <summary>
        /// The parameter is called name but is bound as ComputerName, the same input name every
        /// device action uses.
        /// </summary>
        [DeviceAction(LicenseType.Kiosk, Name = Actions.ProtectAllVolumes)]
        void ProtectAllVolumes([InputParameter("ComputerName")] string name);

        [DeviceAction(LicenseType.Kiosk, Name = Actions.UnprotectVolume)]
        void UnprotectVolume([InputParameter("ComputerName")] string computerName, string Volume);

        /// <summary>
        /// The bool result is declared as the Protected output.
        /// </summary>
        [DeviceAction(LicenseType.Kiosk, Name = Actions.VolumeIsProtected)]
        [OutputParameter("Protected", typeof(bool))]
        bool VolumeIsProtected([InputParameter("ComputerName")] string computerName, string Volume);

        [DeviceAction(LicenseType.Kiosk, Name = Actions.EnableBindByDriveLetter)]
        void EnableBindByDriveLetter([InputParameter("ComputerName")] string computerName, string Volume);

        [DeviceAction(LicenseType.Kiosk, Name = Actions.DisableBindByDriveLetter)]
        void DisableBindByDriveLetter([InputParameter("ComputerName")] string computerName, string Volume);

        #endregion Volume Management

        #region File Exclusions

        /// <summary>
        /// AddFileExclusions, RemoveFileExclusions, CommitFiles and CommitFileDeletions all take
        /// FilePaths and return ObvilixResult&lt;string&gt; items.
        /// </summary>
        [DeviceAction(LicenseType.Kiosk, Name = Actions.AddFileExclusions)]
        IEnumerable<ObvilixResult<string>> AddFileExclusions([InputParameter("ComputerName")] string computerName, [InputParameter("FilePaths")] IEnumerable<string> paths);

        [DeviceAction(LicenseType.Kiosk, Name = Actions.RemoveFileExclusions)]
        IEnumerable<ObvilixResult<string>> RemoveFileExclusions([InputParameter("ComputerName")] string computerName, [InputParameter("FilePaths")] IEnumerable<string> paths);

        /// <summary>
        /// Clears by volume rather than by path, taking Volume where the path-based methods take
        /// FilePaths.
        /// </summary>
        [DeviceAction(LicenseType.Kiosk, Name = Actions.RemoveAllFileExclusions)]
        void RemoveAllFileExclusions([InputParameter("ComputerName")] string computerName, [InputParameter("Volume")] string volume);

        /// <summary>
        /// Wraps each result dictionary in ObvilixResult and declares Found (bool) and FilePath
        /// (string) outputs. FindExclusion, by contrast, returns bare dictionaries.
        /// </summary>
        [DeviceAction(LicenseType.Kiosk, Name = Actions.FindFileExclusions)]
        [OutputParameter("Found", typeof(bool))]
        [OutputParameter("FilePath", typeof(string))]
        IEnumerable<ObvilixResult<IDictionary<string, object>>> FindFileExclusions([InputParameter("ComputerName")] string computerName, [InputParameter("FilePaths")] IEnumerable<string> filePaths);

        [DeviceAction(LicenseType.Kiosk, Name = Actions.CommitFiles)]
        IEnumerable<ObvilixResult<string>> CommitFiles([InputParameter("ComputerName")] string computerName, [InputParameter("FilePaths")] IEnumerable<string> paths);

        [DeviceAction(LicenseType.Kiosk, Name = Actions.CommitFileDeletions)]
        IEnumerable<ObvilixResult<string>> CommitFileDeletions([InputParameter("ComputerName")] string computerName, [InputParameter("FilePaths")] IEnumerable<string> paths);

        /// <summary>
        /// Volume defaults to the string all when the caller omits it. Each returned string is
        /// declared as the FilePath output.
        /// </summary>
        [DeviceAction(LicenseType.Kiosk, Name = Actions.GetFileExclusions)]
        [OutputParameter("FilePath", typeof(string))]
        IEnumerable<string> GetFileExclusions([InputParameter("ComputerName")] string computerName, [InputParameter("Volume")] string drive = "all");

        #endregion File Exclusions

        /// <summary>
        /// Sets exclusions, overlay type and maximum size in one call. It uses the same Type and
        /// MaximumSize input names as SetOverlayType and SetMaximumOverlaySize.
        /// </summary>
        [DeviceAction(LicenseType.Kiosk, Name = Actions.ConfigureUnifiedWriteFilter)]
        void ConfigureUnifiedWriteFilter([InputParameter("ComputerName")] string computerName,
                                         [InputParameter("Exclusions")] IEnumerable<string> exclusions,
                                         [InputParameter("Type")] OverlayType type,
                                         [InputParameter("MaximumSize")] uint maximumSize);
    }
}

/*
 * Declares the KioskManager plugin contract: string constants naming its actions and their input
 * parameters, and an interface whose methods bind those names through attributes. Profile storage
 * operations (list, save, delete, rename) are marked as server actions. Apply, status, prepare and
 * rollback are device actions, and each of them takes a computer name. Every action in the
 * interface carries the Professional license type.
 */
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.KioskManager.Plugins.KioskManager.Abstractions
{
    /// <summary>
    /// Action Names for the Kiosk Manager plugin
    /// </summary>
    public static class Actions
    {
        /// <summary>
        /// Each constant's value equals its member name, and the interface attributes refer to
        /// these constants, so changing a value changes the action name that the attribute carries.
        /// </summary>
        public const string ListProfiles = "ListProfiles";

        public const string ApplyProfile = "ApplyProfile";

        public const string AppliedProfileStatus = "AppliedProfileStatus";

        public const string PrepareProfile = "PrepareProfile";

        public const string SaveProfile = "SaveProfile";

        public const string DeleteProfile = "DeleteProfile";

        public const string RollbackProfile = "RollbackProfile";

        public const string UninstallLabManagement = "UninstallLabManagement";

        public const string RenameProfile = "RenameProfile";

        // Actions:
        public const string EnableAutomaticLogin = "EnableAutomaticLogin";

        public const string ReplaceShell = "ReplaceShell";

        public const string RestartOnIdle = "RestartOnIdle";

        public const string DeleteFilesOnRestart = "DeleteFilesOnRestart";

        public const string InternetUrlWhiltelist = "InternetUrlWhiltelist";

        public const string DisableKeyboardKeys = "DisableKeyboardKeys";

        public const string SetAudioVolume = "SetAudioVolume";

        public const string MuteAudioVolume = "MuteAudioVolume";

        public const string UnmuteAudioVolume = "UnmuteAudioVolume";
    }

    /// <summary>
    /// Arguments for the Kiosk Manager plugin
    /// </summary>
    public static class Parameters
    {
        /// <summary>
        /// Only Profile, ProfileName, RestartAfterProfileApplied and RestartAfterRollback are used
        /// as keys by interface method arguments.
        /// </summary>
        public const string Profile = "Profile";
        public const string ProfileName = "ProfileName";
        public const string Password = "Password";
        public const string WindowStyle = "WindowStyle";
        public const string Files = "Files";
        public const string URLs = "URLs";
        public const string Keys = "Keys";
        public const string RestartAfterProfileApplied = "RestartAfterProfileApplied";
        public const string RestartAfterRollback = "RestartAfterRollback";
        public const string RestartAfterUninstall = "RestartAfterUninstall";
        public const string AutologinCount = "AutologinCount";
        public const string Delay_ms = "Delay_ms";
    }

    [Plugin("KioskManager")]
    public interface IKioskManagerPlugin : IObvilixServerPluginInterface
    {
        /// <summary>
        /// Lists the Lab Management Configurator profiles saved in the Obvilix database 
        /// </summary>
        /// <returns>The list of profiles</returns>
        [ServerAction(LicenseType.Professional, Name = Actions.ListProfiles)]
        [OutputParameter("Name", typeof(string))]
        Task<IEnumerable<LabManagementConfiguratorProfile>> ListProfiles();

        /// <summary>
        /// Selects the profile by name rather than by a profile object, and is the only action here
        /// marked DoNotRunOnFastChannel.
        /// </summary>
        [DeviceAction(LicenseType.Professional, Name = Actions.ApplyProfile, DoNotRunOnFastChannel = true)]
        Task ApplyProfile([InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.ProfileName)] string profile,
            [InputParameter(Parameters.RestartAfterProfileApplied)] bool restart);

        /// <summary>
        /// Reports the target computer's configuration as a LabManagementConfigurationState object,
        /// which holds the state, the applied profile, its name and its applied date.
        /// </summary>
        [DeviceAction(LicenseType.Professional, Name = Actions.AppliedProfileStatus)]
        Task<LabManagementConfigurationState> AppliedProfileStatus([InputParameter("ComputerName")] string computerName);

        /// <summary>
        /// Takes the same computer and profile name inputs as ApplyProfile, but has no restart
        /// flag.
        /// </summary>
        [DeviceAction(LicenseType.Professional, Name = Actions.PrepareProfile)]
        Task PrepareProfile([InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.ProfileName)] string profile);

        /// <summary>
        /// Receives the whole profile object under the Profile key. HideFromBuilderAction is set
        /// here, as it is on DeleteProfile and RenameProfile.
        /// </summary>
        [ServerAction(LicenseType.Professional, Name = Actions.SaveProfile, HideFromBuilderAction = true)]
        Task SaveProfile([InputParameter(Parameters.Profile)] LabManagementConfiguratorProfile data);

        [ServerAction(LicenseType.Professional, Name = Actions.DeleteProfile, HideFromBuilderAction = true)]
        Task DeleteProfile([InputParameter(Parameters.ProfileName)] string name);

        /// <summary>
        /// Needs no profile name, only the computer and a restart flag.
        /// </summary>
        [DeviceAction(LicenseType.Professional, Name = Actions.RollbackProfile)]
        Task RollbackProfile([InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.RestartAfterRollback)] bool restart);

        /// <summary>
        /// OldName and NewName are literal keys, like ComputerName above, rather than members of
        /// Parameters.
        /// </summary>
        [ServerAction(LicenseType.Professional, Name = Actions.RenameProfile, HideFromBuilderAction = true)]
        Task RenameProfile([InputParameter("OldName")] string oldName,
            [InputParameter("NewName")] string newName);
    }
}

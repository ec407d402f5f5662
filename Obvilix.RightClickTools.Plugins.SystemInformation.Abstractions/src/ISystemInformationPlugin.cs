/*
 * Declares the SystemInformation plugin contract. Each method is one device action whose first
 * input is bound to the ComputerName key, and each is tagged with the license tier it needs; some
 * also name a permission from Permissions. Inputs are bound by the keys in their InputParameter
 * attributes, mostly constants from Parameters, so a key and its constant must stay in step. Some
 * actions return a Task and others return directly, and several take defaulted parameters that
 * callers may omit. The two enums at the end supply the session logoff outcome and the toast image
 * format.
 */
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions
{
    /// <summary>
    /// In every member below, the DeviceAction Name repeats the method name exactly. Renaming a
    /// method therefore also means deciding whether the action's Name text should change.
    /// </summary>
    [Plugin("SystemInformation")]
    public interface ISystemInformationPlugin : IObvilixServerPluginInterface
    {
        #region Device Actions

        /// <summary>
        /// The read-only queries carry Permissions.ReadOnly. The local group membership edits and
        /// the two immediate shutdown actions name narrower permissions from the same class.
        /// </summary>
        [DeviceAction(LicenseType.Free, Name = "GetGeneralInformation", RequiredPermission = Permissions.ReadOnly)]
        Task<GeneralSystemInformation> GetGeneralInformation([InputParameter("ComputerName")] string name);

        [DeviceAction(LicenseType.Free, Name = "GetDiskSpaceInfo", RequiredPermission = Permissions.ReadOnly)]
        Task<DiskSpaceInfo> GetDiskSpaceInfo([InputParameter("ComputerName")] string name);

        [DeviceAction(LicenseType.Free, Name = "GetDrivers", RequiredPermission = Permissions.ReadOnly)]
        IEnumerable<DeviceDriver> GetDrivers([InputParameter("ComputerName")] string name);

        /// <summary>
        /// Picks the device by the DeviceID key and sets it on or off from the Enabled flag,
        /// returning a DeviceStateChangeResult.
        /// </summary>
        [DeviceAction(LicenseType.Free, Name = "SetDeviceState")]
        DeviceStateChangeResult SetDeviceState([InputParameter("ComputerName")] string computerName, [InputParameter(Parameters.DeviceID)] string deviceID, [InputParameter(Parameters.Enabled)] bool enabled);

        [DeviceAction(LicenseType.Free, Name = "GetUpdates", RequiredPermission = Permissions.ReadOnly)]
        IEnumerable<WindowsUpdate> GetUpdates([InputParameter("ComputerName")] string name);

        [DeviceAction(LicenseType.Free, Name = "GetUserProfiles", RequiredPermission = Permissions.ReadOnly)]
        Task<IEnumerable<UserProfile>> GetUserProfiles([InputParameter("ComputerName")] string name);

        /// <summary>
        /// Sizes only the single profile chosen by the ProfilePath key, not every profile on the
        /// computer.
        /// </summary>
        [DeviceAction(LicenseType.Free, Name = "GetUserProfileSize", RequiredPermission = Permissions.ReadOnly)]
        Task<UserProfileSize> GetUserProfileSize([InputParameter("ComputerName")] string name, [InputParameter(Parameters.ProfilePath)] string profilePath);

        [DeviceAction(LicenseType.Free, Name = "GetAllLocalGroupMembers")]
        IEnumerable<LocalGroupMember> GetAllLocalGroupMembers([InputParameter("ComputerName")] string name);

        /// <summary>
        /// Add and delete take the same four keys: ComputerName, MemberName, UserDomain and Group.
        /// </summary>
        [DeviceAction(LicenseType.Free, Name = "AddLocalGroupMember", RequiredPermission = Permissions.UpdateLocalGroupMembership)]
        void AddLocalGroupMember([InputParameter("ComputerName")] string name, [InputParameter(Parameters.MemberName)] string memberName, [InputParameter(Parameters.UserDomain)] string userDomain, [InputParameter(Parameters.Group)] string group);

        [DeviceAction(LicenseType.Free, Name = "DeleteLocalGroupMember", RequiredPermission = Permissions.UpdateLocalGroupMembership)]
        void DeleteLocalGroupMember([InputParameter("ComputerName")] string name, [InputParameter(Parameters.MemberName)] string memberName, [InputParameter(Parameters.UserDomain)] string userDomain, [InputParameter(Parameters.Group)] string group);

        /// <summary>
        /// The two flags choose whether computer policy, user policy or both are refreshed.
        /// </summary>
        [DeviceAction(LicenseType.Free, Name = "GroupPolicyUpdate")]
        void GroupPolicyUpdate([InputParameter("ComputerName")] string name, [InputParameter(Parameters.UpdateComputerPolicy)] bool updateComputerPolicy, [InputParameter(Parameters.UpdateUserPolicy)] bool updateUserPolicy);

        [DeviceAction(LicenseType.Free, Name = "GetRunningProcesses")]
        IEnumerable<RunningProcess> GetRunningProcesses([InputParameter("ComputerName")] string name);

        [DeviceAction(LicenseType.Free, Name = "ResetBitLockerRecoveryPassword")]
        void ResetBitLockerRecoveryPassword([InputParameter("ComputerName")] string name);

        /// <summary>
        /// OutputParameter labels the returned string with the Message key. When omitted,
        /// countdownTime defaults to 0.
        /// </summary>
        [DeviceAction(LicenseType.Free, Name = "ShutdownComputer", RequiredPermission = Permissions.ShutdownComputer)]
        [OutputParameter(Parameters.Message)]
        string ShutdownComputer([InputParameter("ComputerName")] string name, [InputParameter(Parameters.Restart)] bool restart, [InputParameter(Parameters.SkipIfUserLoggedIn)] bool skipIfUserLoggedIn, [InputParameter(Parameters.CountdownTime)] int countdownTime = 0, [InputParameter(Parameters.UserMessage)] string userMessage = "");

        /// <summary>
        /// Takes the same keys as ShutdownComputer except SkipIfUserLoggedIn, and returns its
        /// string under the same Message label.
        /// </summary>
        [DeviceAction(LicenseType.Free, Name = "ShutdownComputerWithPrompt", RequiredPermission = Permissions.ShutdownComputer)]
        [OutputParameter(Parameters.Message)]
        string ShutdownComputerWithPrompt([InputParameter("ComputerName")] string name, [InputParameter(Parameters.Restart)] bool restart, [InputParameter(Parameters.CountdownTime)] int countdownTime = 0, [InputParameter(Parameters.UserMessage)] string userMessage = "");

        /// <summary>
        /// This action is Enterprise tier, as is LogOffAllUsers below; in both, forceLogOff
        /// defaults to false.
        /// </summary>
        [DeviceAction(LicenseType.Enterprise, Name = "LogOffUser")]
        void LogOffUser([InputParameter("ComputerName")] string name, [InputParameter(Parameters.ForceLogOff)] bool forceLogOff = false);

        [DeviceAction(LicenseType.Enterprise, Name = "LogOffAllUsers")]
        void LogOffAllUsers([InputParameter("ComputerName")] string name, [InputParameter(Parameters.ForceLogOff)] bool forceLogOff = false);

        [DeviceAction(LicenseType.Free, Name = "CancelShutdown")]
        void CancelShutdown([InputParameter("ComputerName")] string name);

        /// <summary>
        /// The profile is chosen by the literal key Sid rather than a Parameters constant.
        /// ProcessID, StartDate and EndDate below are also literal keys, so renaming them means
        /// editing these strings directly.
        /// </summary>
        [DeviceAction(LicenseType.Free, Name = "DeleteProfile")]
        Task DeleteProfile([InputParameter("ComputerName")] string name, [InputParameter("Sid")] string sid);

        /// <summary>
        /// Takes the process id as an unsigned integer and returns a RunningProcess.
        /// </summary>
        [DeviceAction(LicenseType.Free, Name = "KillProcess")]
        RunningProcess KillProcess([InputParameter("ComputerName")] string name, [InputParameter("ProcessID")] uint processId);

        /// <summary>
        /// This is the only action that sets SkipComputerPrerequisites. Each of its eight bool
        /// inputs is bound to one of the Load keys in Parameters.
        /// </summary>
        [DeviceAction(LicenseType.Free, Name = "SystemInformationCollection", SkipComputerPrerequisites = true, RequiredPermission = Permissions.ReadOnly)]
        Task<SystemInformationCollectionResult> SystemInformationCollection([InputParameter("ComputerName")] string name, [InputParameter(Parameters.LoadComputerSystemInformation)] bool loadComputerSystemInformation, [InputParameter(Parameters.LoadConfigMgrClientCacheInformation)] bool loadConfigMgrClientCacheInformation, [InputParameter(Parameters.LoadConfigMgrClientCacheUsageInformation)] bool LoadConfigMgrClientCacheUsageInformation, [InputParameter(Parameters.LoadConfigMgrClientInformation)] bool LoadConfigMgrClientInformation, [InputParameter(Parameters.LoadInventoryInformation)] bool LoadInventoryInformation, [InputParameter(Parameters.LoadNetworkInformation)] bool LoadNetworkInformation, [InputParameter(Parameters.LoadOperatingSystemInformation)] bool LoadOperatingSystemInformation, [InputParameter(Parameters.LoadPendingRestartInformation)] bool LoadPendingRestartInformation);

        /// <summary>
        /// frequency and modifier take values from ScheduleFrequency and ScheduleModifier. endDate
        /// is nullable and defaults to null. countdownTime defaults to 0, as in the shutdown
        /// actions.
        /// </summary>
        [DeviceAction(LicenseType.Free, Name = "ScheduleShutdown")]
        void ScheduleShutdown([InputParameter("ComputerName")] string name, [InputParameter(Parameters.Restart)] bool restart,
            [InputParameter(Parameters.SkipIfUserLoggedIn)] bool skipIfUserLoggedIn, [InputParameter(Parameters.GiveUserPromptToCancel)] bool giveUserPromptToCancel,
            [InputParameter(Parameters.ScheduledTaskName)] string taskName, [InputParameter("StartDate")] DateTime startDate,
            [InputParameter(Parameters.ScheduledTaskFrequency)] ScheduleFrequency frequency, [InputParameter(Parameters.Modifier)] ScheduleModifier modifier,
            [InputParameter(Parameters.DateFormat)] DateFormat dateFormat, [InputParameter(Parameters.CountdownTime)] int countdownTime = 0,
            [InputParameter(Parameters.UserMessage)] string userMessage = "", [InputParameter("EndDate")] DateTime? endDate = null);

        [DeviceAction(LicenseType.Free, Name = "GetBatteryInformation")]
        IEnumerable<Battery> GetBatteryInformation([InputParameter("ComputerName")] string name);

        [DeviceAction(LicenseType.Enterprise, Name = "GetLoggedInUsers")]
        IEnumerable<LoggedInUser> GetLoggedInUsers([InputParameter("ComputerName")] string computerName);

        [DeviceAction(LicenseType.Enterprise, Name = "GetUserSessions")]
        IEnumerable<SessionInformation> GetUserSessions([InputParameter("ComputerName")] string computerName);

        /// <summary>
        /// By default the user is prompted, cancelling is not allowed, the wait time is 60 and a
        /// fixed logoff notice is shown. The SessionLogoffResult it returns may be Unknown,
        /// Success, UserCancelled or Failed.
        /// </summary>
        [DeviceAction(LicenseType.Enterprise, Name = "LogOffUserSession")]
        SessionLogoffResult LogOffUserSession([InputParameter("ComputerName")] string computerName, [InputParameter(Parameters.SessionId)] int sessionId, [InputParameter(Parameters.PromptUser)] bool PromptUser = true, [InputParameter(Parameters.AllowUserCancel)] bool allowUserCancel = false, [InputParameter(Parameters.WaitForResponseTime)] int waitForResponseTime = 60, [InputParameter(Parameters.Message)] string message = "You will be logged off this device.");

        /// <summary>
        /// Targets one session by SessionId and returns a single MessageBoxResult. Defaults are no
        /// waiting, a wait time of 0, the OK layout, BUTTON1 as the default button and the NONE
        /// icon.
        /// </summary>
        [DeviceAction(LicenseType.Enterprise, Name = "SendMessageToUserSession")]
        MessageBoxResult SendMessageToUserSession([InputParameter("ComputerName")] string computerName, [InputParameter(Parameters.SessionId)] int sessionId, [InputParameter(Parameters.Title)] string title, [InputParameter(Parameters.Message)] string message, [InputParameter(Parameters.WaitForResponse)] bool waitForResponse = false, [InputParameter(Parameters.WaitForResponseTime)] int waitForResponseTime = 0, [InputParameter(Parameters.MessageBoxType)] MessageBoxType messageBoxType = MessageBoxType.OK, [InputParameter(Parameters.MessageBoxDefault)] MessageBoxDefault messageBoxDefault = MessageBoxDefault.BUTTON1, [InputParameter(Parameters.MessageBoxIcon)] MessageBoxIcon messageBoxIcon = MessageBoxIcon.NONE);

        /// <summary>
        /// Takes the same keys and defaults as SendMessageToUserSession except SessionId, and
        /// returns a sequence of MessageBoxResult values. Unlike the single-session version, this
        /// action is Free tier.
        /// </summary>
        [DeviceAction(LicenseType.Free, Name = "SendMessageAllUsers")]
        IEnumerable<MessageBoxResult> SendMessageAllUsers([InputParameter("ComputerName")] string computerName, [InputParameter(Parameters.Title)] string title, [InputParameter(Parameters.Message)] string message, [InputParameter(Parameters.WaitForResponse)] bool waitForResponse = false, [InputParameter(Parameters.WaitForResponseTime)] int waitForResponseTime = 0, [InputParameter(Parameters.MessageBoxType)] MessageBoxType messageBoxType = MessageBoxType.OK, [InputParameter(Parameters.MessageBoxDefault)] MessageBoxDefault messageBoxDefault = MessageBoxDefault.BUTTON1, [InputParameter(Parameters.MessageBoxIcon)] MessageBoxIcon messageBoxIcon = MessageBoxIcon.NONE);

        /// <summary>
        /// imageType picks a format from SupportedToastImageTypes for the image passed under the
        /// SerializedImage key.
        /// </summary>
        [DeviceAction(LicenseType.Enterprise, Name = "SendValteViaNotification")]
        Task SendValteViaNotification([InputParameter("ComputerName")] string computerName, [InputParameter(Parameters.Title)] string title, [InputParameter(Parameters.Message)] string message, [InputParameter(Parameters.ImageType)] SupportedToastImageTypes imageType, [InputParameter(Parameters.SerializedImage)] string serializedImage = "");

        #endregion
    }

    #region Class Files

    /// <summary>
    /// Values are fixed at 0 to 3, so Unknown is what an unset field holds.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum SessionLogoffResult : int
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        Unknown = 0,
        [System.Runtime.Serialization.DataMemberAttribute()]
        Success = 1,
        [System.Runtime.Serialization.DataMemberAttribute()]
        UserCancelled = 2,
        [System.Runtime.Serialization.DataMemberAttribute()]
        Failed = 3
    }

    /// <summary>
    /// Enumeration of supported toast image types
    /// </summary>
    public enum SupportedToastImageTypes
    {
        /// <summary>
        /// None comes last with the value 4, so default(SupportedToastImageTypes) is PNG, not None.
        /// An unset field therefore reads as PNG.
        /// </summary>
        PNG,
        BMP,
        JPG,
        GIF,
        None
    }

    #endregion
}

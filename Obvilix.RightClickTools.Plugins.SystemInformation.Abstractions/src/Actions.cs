/*
 * Lists every action name of this feature as a string constant, each spelled the same as its field
 * name. IHardwareHash names its action through Actions.GetHardwareHash, which ties that method to
 * this string.
 */
namespace Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions
{
    /// <summary>
    /// These are const rather than static readonly because attribute arguments, such as the Action
    /// Name, must be compile-time constants. A const value is copied into each assembly that uses
    /// it, so changing one means rebuilding those assemblies.
    /// </summary>
    public static class Actions
    {
        public const string GetGeneralInformation = "GetGeneralInformation";
        public const string GetDiskSpaceInfo = "GetDiskSpaceInfo";
        public const string GetDrivers = "GetDrivers";
        public const string GetUpdates = "GetUpdates";
        public const string GetUserProfiles = "GetUserProfiles";
        public const string GetUserProfileSize = "GetUserProfileSize";
        public const string GetAllLocalGroupMembers = "GetAllLocalGroupMembers";
        public const string AddLocalGroupMember = "AddLocalGroupMember";
        public const string DeleteLocalGroupMember = "DeleteLocalGroupMember";
        public const string GroupPolicyUpdate = "GroupPolicyUpdate";
        public const string GetRunningProcesses = "GetRunningProcesses";
        public const string ResetBitLockerRecoveryPassword = "ResetBitLockerRecoveryPassword";
        public const string ShutdownComputer = "ShutdownComputer";
        public const string ShutdownComputerWithPrompt = "ShutdownComputerWithPrompt";
        public const string LogOffUser = "LogOffUser";
        public const string LogOffAllUsers = "LogOffAllUsers";
        public const string CancelShutdown = "CancelShutdown";
        public const string DeleteProfile = "DeleteProfile";
        public const string KillProcess = "KillProcess";
        public const string SystemInformationCollection = "SystemInformationCollection";
        public const string ScheduleShutdown = "ScheduleShutdown";
        public const string GetBatteryInformation = "GetBatteryInformation";
        public const string RenameComputer = "RenameComputer";

        /// <summary>
        /// These are the session and messaging actions. GetLoggedInUsers here and GetLoggedOnUsers
        /// below are distinct strings despite their similar names.
        /// </summary>
        public const string GetLoggedInUsers = "GetLoggedInUsers";
        public const string GetUserSessions = "GetUserSessions";
        public const string LogOffUserSession = "LogOffUserSession";
        public const string SendMessage = "SendMessage";
        public const string SendMessageAllUsers = "SendMessageAllUsers";
        public const string SendMessageToUserSession = "SendMessageToUserSession";

        public const string GetLoggedOnUsers = "GetLoggedOnUsers";

        public const string SendValteViaNotification = "SendValteViaNotification";

        /// <summary>
        /// The Action attribute on IHardwareHash.GetHardwareHashes uses this value, so renaming it
        /// renames that action too.
        /// </summary>
        public const string GetHardwareHash = "GetHardwareHash";
        public const string SetDeviceState = "SetDeviceState";
    }
}

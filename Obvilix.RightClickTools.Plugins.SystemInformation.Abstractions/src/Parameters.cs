/*
 * Holds the string keys that the plugin contract's InputParameter and OutputParameter attributes
 * use to name action inputs and outputs. Each constant's value is the same text as its identifier.
 * Changing a value changes the key that every action using it expects.
 */
namespace Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions
{
    public static class Parameters
    {
        /// <summary>
        /// These two keys bind GroupPolicyUpdate's computer and user policy flags.
        /// </summary>
        public const string UpdateComputerPolicy = "UpdateComputerPolicy";
        public const string UpdateUserPolicy = "UpdateUserPolicy";
        public const string Restart = "Restart";
        public const string SkipIfUserLoggedIn = "SkipIfUserLoggedIn";
        public const string CountdownTime = "CountdownTime";
        public const string UserMessage = "UserMessage";
        /// <summary>
        /// The eight Load keys bind the bool inputs of SystemInformationCollection, one key per
        /// flag.
        /// </summary>
        public const string LoadConfigMgrClientInformation = "LoadConfigMgrClientInformation";
        public const string LoadInventoryInformation = "LoadInventoryInformation";
        public const string LoadPendingRestartInformation = "LoadPendingRestartInformation";
        public const string LoadConfigMgrClientCacheUsageInformation = "LoadConfigMgrClientCacheUsageInformation";
        public const string LoadConfigMgrClientCacheInformation = "LoadConfigMgrClientCacheInformation";
        public const string LoadNetworkInformation = "LoadNetworkInformation";
        public const string LoadOperatingSystemInformation = "LoadOperatingSystemInformation";
        public const string LoadComputerSystemInformation = "LoadComputerSystemInformation";
        /// <summary>
        /// Message is an input key for the messaging and session logoff actions. It is also the
        /// output label on both immediate shutdown actions.
        /// </summary>
        public const string Message = "Message";
        /// <summary>
        /// ScheduledTaskName, ScheduledTaskFrequency, Modifier, GiveUserPromptToCancel and
        /// DateFormat are input keys of ScheduleShutdown.
        /// </summary>
        public const string ScheduledTaskName = "ScheduledTaskName";
        public const string StartDay = "StartDay";
        public const string ScheduledTaskFrequency = "ScheduledTaskFrequency";
        public const string Modifier = "Modifier";
        public const string GiveUserPromptToCancel = "GiveUserPromptToCancel";
        public const string DateFormat = "DateFormat";
        /// <summary>
        /// MemberName, UserDomain and Group are shared by the add and delete local group member
        /// actions.
        /// </summary>
        public const string MemberName = "MemberName";
        public const string UserDomain = "UserDomain";
        public const string Group = "Group";
        public const string BatteryName = "BatteryName";
        public const string BatteryAvailability = "BatteryAvailability";
        public const string BatteryStatus = "BatteryStatus";
        public const string BatteryType = "BatteryType";
        public const string EstChargeRemaining = "EstChargeRemaining";
        public const string BatteryCondition = "BatteryCondition";
        public const string ForceLogOff = "ForceLogOff";
        public const string NewName = "NewName";
        public const string UserName = "UserName";
        public const string Password = "Password";
        /// <summary>
        /// AllowUserCancel and PromptUser bind LogOffUserSession's inputs. WaitForResponseTime and
        /// SessionId are shared by that action and the single-session message action.
        /// </summary>
        public const string AllowUserCancel = "AllowUserCancel";
        public const string PromptUser = "PromptUser";
        public const string WaitForResponse = "WaitForResponse";
        /// <summary>
        /// The three MessageBox keys bind enum inputs of both message actions.
        /// </summary>
        public const string MessageBoxType = "MessageBoxType";
        public const string MessageBoxIcon = "MessageBoxIcon";
        public const string MessageBoxDefault = "MessageBoxDefault";
        public const string WaitForResponseTime = "WaitForResponseTime";
        public const string SessionId = "SessionId";
        public const string Title = "Title";
        /// <summary>
        /// ImageType and SerializedImage bind the notification action's image format and image
        /// data.
        /// </summary>
        public const string ImageType = "ImageType";
        public const string SerializedImage = "SerializedImage";
        /// <summary>
        /// ProfilePath serves GetUserProfileSize, while DeviceID and Enabled serve SetDeviceState.
        /// </summary>
        public const string ProfilePath = "ProfilePath";
        public const string DeviceID = "DeviceID";
        public const string Enabled = "Enabled";
    }
}

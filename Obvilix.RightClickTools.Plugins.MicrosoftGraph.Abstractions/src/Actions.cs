/*
 * Holds the action names that the plugin interfaces in this namespace put in their Action
 * attributes. Each constant is built with nameof, so its value is exactly its own identifier:
 * GetEntraGroups holds "GetEntraGroups". Renaming a constant therefore also changes the action
 * name it publishes.
 */
namespace Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions
{
    public static class Actions
    {
        public const string GetDevicesWithBitlockerKeys = nameof(GetDevicesWithBitlockerKeys);
        public const string GetBitlockerKeyIDsForDevice = nameof(GetBitlockerKeyIDsForDevice);
        public const string GetBitlockerRecoveryKey = nameof(GetBitlockerRecoveryKey);

        public const string GetDeviceGroupMemberships = nameof(GetDeviceGroupMemberships);
        public const string GetEntraGroups = nameof(GetEntraGroups);
        public const string GetEntraDevice = nameof(GetEntraDevice);
        public const string AddToEntraGroup = nameof(AddToEntraGroup);
        public const string RemoveFromEntraGroup = nameof(RemoveFromEntraGroup);
        public const string DeleteDeviceFromIntune = nameof(DeleteDeviceFromIntune);
        public const string GetIntuneDevices = nameof(GetIntuneDevices);
        public const string DeleteDeviceFromEntra = nameof(DeleteDeviceFromEntra);
        public const string SyncPolicyFromIntune = nameof(SyncPolicyFromIntune);
        public const string RemoveDeviceFromAutopilot = nameof(RemoveDeviceFromAutopilot);
        /// <summary>
        /// The action name and the method name need not match:
        /// IAutopilotPlugin.UpdateAutopilotDeviceGroupTagAsync is published under this value,
        /// "UpdateGroupTagInAutopilot".
        /// </summary>
        public const string UpdateGroupTagInAutopilot = nameof(UpdateGroupTagInAutopilot);
        public const string GetEntraDeviceLapsCreds = nameof(GetEntraDeviceLapsCreds);
        public const string RegisterDeviceInAutopilot = nameof(RegisterDeviceInAutopilot);
        public const string CreateRemoteHelpPasscode = nameof(CreateRemoteHelpPasscode);
    }
}

/*
 * Holds the action names that the plug-in interface assigns through each Action attribute's Name
 * property. Each value comes from nameof, so it is exactly the constant's own identifier.
 */
namespace Obvilix.Core.Plugins.ConfigMgrServer.Abstractions
{
    public static class Actions
    {
        /// <summary>
        /// Because nameof yields the identifier text, renaming a constant also changes the action
        /// name that the interface exposes, not just the symbol.
        /// </summary>
        public const string GetAllUsers = nameof(GetAllUsers);

        /// <summary>
        /// The Core-suffixed names pair with a base name. In the interface, GetAllUsersCore hides
        /// its action from the builder and streams SMS_R_UserCore where GetAllUsers streams
        /// SMS_R_User.
        /// </summary>
        public const string GetAllUsersCore = nameof(GetAllUsersCore);

        public const string GetUserCollectionMembers = nameof(GetUserCollectionMembers);

        public const string GetUserCollectionMembersCore = nameof(GetUserCollectionMembersCore);

        public const string RunObvilixAction = nameof(RunObvilixAction);

        public const string RunConfigMgrScriptOnDevices = nameof(RunConfigMgrScriptOnDevices);

        public const string GetCollectionById = nameof(GetCollectionById);

        public const string GetDevicesInCollectionScope = nameof(GetDevicesInCollectionScope);

        public const string GetDevicesInSiteScope = nameof(GetDevicesInSiteScope);

        public const string GetSiteDeviceCollectionsWithFolders = nameof(GetSiteDeviceCollectionsWithFolders);
        
        public const string TestMemcmServiceConnection = nameof(TestMemcmServiceConnection);

        public const string GetDeviceCountForLicensing = nameof(GetDeviceCountForLicensing);

        public const string GetAllDevicesCore = nameof(GetAllDevicesCore);

        public const string GetAllDeviceCollectionsCore = nameof(GetAllDeviceCollectionsCore);

        public const string GetAllDeviceCollectionMembers = nameof(GetAllDeviceCollectionMembers);

        public const string GetAllUsersDiscovery = nameof(GetAllUsersDiscovery);

        public const string GetAllUserCollectionsCore = nameof(GetAllUserCollectionsCore);

        public const string GetAllUserCollectionMembers = nameof(GetAllUserCollectionMembers);

        public const string GetAllUserGroups = nameof(GetAllUserGroups);
    }
}

/*
 * Action names used as the Name value of the attributes on the plugin interface's methods. Each
 * value is the same text as its identifier, casing included.
 */
namespace Obvilix.Core.Plugins.ActiveDirectory.Abstractions
{
    /// <summary>
    /// As const fields, these strings are copied into each assembly that uses them. A changed value
    /// therefore reaches other assemblies only once they are rebuilt.
    /// </summary>
    public static class Actions
    {
        public const string GetADUsersCore = "GetADUsersCore";
        public const string GetADComputersCore = "GetADComputersCore";
        public const string GetADGroupsCore = "GetADGroupsCore";
        /// <summary>
        /// Spelled with Ad, not AD, in both the identifier and the value; the two spellings give
        /// different strings.
        /// </summary>
        public const string GetAdGroupByDistinguishedName = "GetAdGroupByDistinguishedName";
        public const string GetAdGroupByDistinguishedNameCore = "GetAdGroupByDistinguishedNameCore";
        public const string GetAdGroupByObjectGuidCore = "GetAdGroupByObjectGuidCore";
        public const string GetADContainers = "GetADContainers";
        public const string GetADContainersCore = "GetADContainersCore";
        public const string GetADUsersInGroup = "GetADUsersInGroup";
        public const string GetADUsersInGroupCore = "GetADUsersInGroupCore";
        public const string GetADComputersInGroup = "GetADComputersInGroup";
        public const string GetADComputersInGroupCore = "GetADComputersInGroupCore";
        public const string GetADGroupsInGroup = "GetADGroupsInGroup";
        public const string GetADGroupsInGroupCore = "GetADGroupsInGroupCore";
        public const string GetAdContainerByDistinguishedName = "GetAdContainerByDistinguishedName";
        public const string GetAdContainerByDistinguishedNameCore = "GetAdContainerByDistinguishedNameCore";
        public const string GetAdContainerByObjectGuidCore = "GetAdContainerByObjectGuidCore";
        /// <summary>
        /// Used by the connection-test method, the one whose attribute sets ServiceConnectionTest.
        /// </summary>
        public const string TestActiveDirectoryServiceConnection = "TestActiveDirectoryServiceConnection";
        public const string GetADGroupsAndMembers = "GetADGroupsAndMembers";
    }
}

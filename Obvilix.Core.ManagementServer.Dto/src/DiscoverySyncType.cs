/*
 * Kinds of discovery sync, each tagged with an attribute from Obvilix.Core.DataStructures that
 * names its source group: ConfigMgr, ActiveDirectory or AzureActiveDirectory. Values run from 0 to
 * 18 without gaps, grouped by source.
 */
using Obvilix.Core.DataStructures;

namespace Obvilix.Core.ManagementServer.Dto
{
    public enum DiscoverySyncType
    {
        /// <summary>
        /// Attributes sit on the enum fields, so finding a value's source group means reflecting
        /// over its field; the number alone does not carry it.
        /// </summary>
        [ConfigMgr()]
        ConfigMgrDevice = 0,

        [ConfigMgr()]
        ConfigMgrDeviceObvilixFastChannelCapable = 1,

        [ConfigMgr()]
        ConfigMgrDeviceCollection = 2,

        [ConfigMgr()]
        ConfigMgrDeviceCollectionMembership = 3,

        [ConfigMgr()]
        ConfigMgrUser = 4,

        [ConfigMgr()]
        ConfigMgrUserGroup = 5,
        [ConfigMgr()]
        ConfigMgrUserCollection = 6,

        [ConfigMgr()]
        ConfigMgrUserCollectionMembership = 7,

        [ActiveDirectory()]
        ActiveDirectoryUser = 8,

        [ActiveDirectory()]
        ActiveDirectoryDevice = 9,

        [ActiveDirectory()]
        ActiveDirectoryContainer = 10,

        [ActiveDirectory()]
        ActiveDirectoryContainerLevel = 11,

        [ActiveDirectory()]
        ActiveDirectoryContainerMembership = 12,

        [ActiveDirectory()]
        ActiveDirectoryGroup = 13,

        [ActiveDirectory()]
        ActiveDirectoryGroupMembership = 14,

        [ActiveDirectory()]
        ActiveDirectoryGroupMembershipObjectTypeUpdate = 15,

        [ActiveDirectory()]
        ActiveDirectoryHierarchy = 16,

        /// <summary>
        /// The AzureActiveDirectory group follows the ActiveDirectory block, continuing the
        /// numbering at 17.
        /// </summary>
        [AzureActiveDirectory()]
        AzureActiveDirectoryUser = 17,

        [AzureActiveDirectory()]
        AzureActiveDirectoryGroup = 18
    }
}

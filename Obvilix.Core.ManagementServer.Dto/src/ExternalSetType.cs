/*
 * External set kinds; the names echo DiscoverySyncType, but the numbers differ, e.g.
 * ActiveDirectoryGroup is 4 here and 13 there.
 */
namespace Obvilix.Core.ManagementServer.Dto
{
    public enum ExternalSetType
    {
        ConfigMgrDeviceCollection = 0,
        ConfigMgrUserCollection = 1,
        ConfigMgrUserGroup = 2,
        ActiveDirectoryContainer = 3,
        ActiveDirectoryGroup = 4,
        AzureActiveDirectoryGroup = 5
    }
}

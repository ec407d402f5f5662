/*
 * Names the Active Directory and Configuration Manager scopes a filter can target, numbered from
 * zero in declaration order.
 */
namespace Obvilix.Core.ManagementServer.Dto
{
    public enum FilterType
    {
        ActiveDirectoryDomain,
        ActiveDirectoryOU,
        ActiveDirectoryGroup,
        ConfigMgrSite,
        ConfigMgrDeviceCollection,
        ConfigMgrUserCollection,
        ConfigMgrUserGroup
    }
}

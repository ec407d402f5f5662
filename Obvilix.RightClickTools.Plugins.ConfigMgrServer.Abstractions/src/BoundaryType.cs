/*
 * Four boundary kinds stored as int and explicitly numbered 0 through 3.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum BoundaryType : int
    {
        IpSubnet = 0,
        AdSite = 1,
        IpV6Prefix = 2,
        IpRange = 3
    }
}

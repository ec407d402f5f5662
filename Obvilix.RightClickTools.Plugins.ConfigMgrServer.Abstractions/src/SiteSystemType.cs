namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines the Site System Types supported
    /// </summary>
    public enum SiteSystemType : uint
    {
        /// <summary>
        /// SMS_SITE_COMPONENT_MANAGER
        /// </summary>
        NALPATH = 0,
        /// <summary>
        /// OTHER
        /// </summary>
        SQL_DB = 1,
        /// <summary>
        /// OTHER
        /// </summary>
        SQL_LOG = 2
    }
}

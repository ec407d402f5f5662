namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines the Site Types supported
    /// </summary>
    public enum SiteType
    {
        /// <summary>
        /// A child site, either standalone or joined to a parent
        /// </summary>
        Secondary = 1,
        /// <summary>
        /// The root site or a standalone site
        /// </summary>
        Primary = 2,
        /// <summary>
        /// A central administration site
        /// </summary>
        CAS = 4
    }
}

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines the PackageShareType
    /// </summary>
    public enum PackageShareType
    {
        /// <summary>
        /// If the package is placed in the distribution points default share location
        /// </summary>
        SHARE_COMMON = 1,

        /// <summary>
        /// If the package placed in an alternate location
        /// </summary>
        SHARE_SPECIFIC = 2
    }
}

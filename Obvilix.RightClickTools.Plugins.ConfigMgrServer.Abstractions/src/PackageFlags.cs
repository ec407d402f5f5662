namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    ///     Defines the PackageFlags
    /// </summary>
    public enum PackageFlags
    {
        /// <summary>
        ///     Undefined
        /// </summary>
        UNKNOWN = 0,

        /// <summary>
        ///     If the package does not need to be encrypted for cloud distribution
        /// </summary>
        DO_NOT_ENCRYPT_CONTENT_ON_CLOUD = 23,

        /// <summary>
        ///     If the package does not to be downloaded before executing it
        /// </summary>
        DO_NOT_DOWNLOAD = 24,

        /// <summary>
        ///     If the package will be cached on the client
        /// </summary>
        PERSIST_IN_CACHE = 25,

        /// <summary>
        ///     If binary difference replication will be used
        /// </summary>
        USE_BINARY_DELTA_REP = 26,

        /// <summary>
        ///     If the package is to be used as a virtual, non-physical, package
        /// </summary>
        NO_PACKAGE = 28,

        /// <summary>
        ///     If the package will have a non-standard MIF
        /// </summary>
        USE_SPECIAL_MIF = 29,

        /// <summary>
        ///     If the package will be distributed on-demand
        /// </summary>
        DISTRIBUTE_ON_DEMAND = 30
    }
}

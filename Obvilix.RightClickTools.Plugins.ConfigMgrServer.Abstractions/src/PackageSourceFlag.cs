namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines the PackageSourceFlag
    /// </summary>
    public enum PackageSourceFlag
    {
        /// <summary>
        /// If the content system still needs to be defined
        /// </summary>
        STORAGE_NEEDS_SPECIFYING = 0,
        
        /// <summary>
        /// This option should not be used
        /// </summary>
        STORAGE_NO_SOURCE = 1,
        
        /// <summary>
        /// If the content files will not be compressed for staging or distribution
        /// </summary>
        STORAGE_DIRECT = 2,
        
        /// <summary>
        /// If the content files will be compressed when staged and distributed
        /// </summary>
        STORAGE_COMPRESS = 3,
        
        /// <summary>
        /// If the content should be kept local to the site server.  Used for very large content. 
        /// </summary>
        STORAGE_LOCAL = 4
    }
}

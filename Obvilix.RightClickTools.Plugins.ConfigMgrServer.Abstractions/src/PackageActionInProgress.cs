namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines the PackageActionInProgress
    /// </summary>
    public enum PackageActionInProgress : uint
    {
        /// <summary>
        /// If no action
        /// </summary>
        None = 0,
        /// <summary>
        /// If updating
        /// </summary>
        Update = 1,
        /// <summary>
        /// If distribution add
        /// </summary>
        Add = 2,
        /// <summary>
        /// If removing
        /// </summary>
        Delete = 3
    }
}

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines States for UEFI
    /// </summary>
    public enum UEFI : uint
    {
        /// <summary>
        /// UEFI is enabled
        /// </summary>
        Enabled = 1,
        /// <summary>
        /// UEFI is disabled
        /// </summary>
        Disabled = 0,
        /// <summary>
        /// UEFI state is unknown
        /// </summary>
        Unknown = 99
    }
}

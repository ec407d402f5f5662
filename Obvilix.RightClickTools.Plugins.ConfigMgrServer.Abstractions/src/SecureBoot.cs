namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines the States of SecureBoot
    /// </summary>
    public enum SecureBoot : uint
    {
        /// <summary>
        /// SecureBoot is enabled
        /// </summary>
        Enabled = 1,
        /// <summary>
        /// SecureBoot is disabled
        /// </summary>
        Disabled = 0,
        /// <summary>
        /// SecureBoot state is unknown
        /// </summary>
        Unknown = 99
    }
}

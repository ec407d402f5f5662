namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines the Site System Status for a System Role
    /// </summary>
    public enum SiteSystemStatus : uint
    {
        /// <summary>
        /// If the system is OK
        /// </summary>
        OK = 0,
        /// <summary>
        /// If the system is in warning mode
        /// </summary>
        Warning = 1,
        /// <summary>
        /// If the system is in critical mode
        /// </summary>
        Critical = 2
    }
}

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines if the restart of a Workstation or Server is suppressed
    /// </summary>
    public enum SuppressReboot
    {
        /// <summary>
        /// if the workstation reboot should be suppressed
        /// </summary>
        Workstations = 0,
        /// <summary>
        /// If the server reboot should be supressed
        /// </summary>
        Servers = 1
    }
}

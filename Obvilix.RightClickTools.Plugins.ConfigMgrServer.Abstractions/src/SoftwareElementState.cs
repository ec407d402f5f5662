namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines the State for for a Software Element
    /// </summary>
    public enum SoftwareElementState : uint
    {
        /// <summary>
        /// If it is Deployable
        /// </summary>
        Deployable = 0,
        /// <summary>
        /// If it is Installable
        /// </summary>
        Installable = 1,
        /// <summary>
        /// If it is Executable
        /// </summary>
        Executable = 2,
        /// <summary>
        /// If it is Running
        /// </summary>
        Running = 3,
        /// <summary>
        /// If it is unknown
        /// </summary>
        Unknown = 99
    }
}

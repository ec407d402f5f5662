namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines the State Message Priority supported by Configuration Manager for writing state messages.
    /// </summary>
    public enum StateMessagePriority
    {
        /// <summary>
        /// Defines what an urgent message is
        /// </summary>
        Urgent = 0,
        /// <summary>
        /// Defines what a High message is
        /// </summary>
        High = 1,
        /// <summary>
        /// Defines what a Normal message is
        /// </summary>
        Normal = 5,
        /// <summary>
        /// Defines what a Low message is
        /// </summary>
        Low = 10
    }
}

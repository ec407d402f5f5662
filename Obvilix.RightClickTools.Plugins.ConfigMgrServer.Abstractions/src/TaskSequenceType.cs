namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines the Task Sequence Types supported by Microsoft Configuration Manager
    /// </summary>
    public enum TaskSequenceType
    {
        /// <summary>
        /// If the Task Sequence is a custom task sequence
        /// </summary>
        Generic = 1,
        /// <summary>
        /// If the Task Sequence is an operating system deployment
        /// </summary>
        OperatingSystemDeployment = 2
    }
}

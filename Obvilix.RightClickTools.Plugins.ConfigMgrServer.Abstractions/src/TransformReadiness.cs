namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines the Transform Readiness for a Task Sequence for a Workstation
    /// </summary>
    public enum TransformReadiness
    {
        /// <summary>
        /// If the TSRM is not ready for any reason
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// If the Task Sequence should not be processed for MBAM for any reason
        /// </summary>
        NotApplicable,
        /// <summary>
        /// If the TSRM is not ready for any reason
        /// </summary>
        NotReady,
        /// <summary>
        /// If the TSRM is ready
        /// </summary>
        Ready,
        /// <summary>
        /// If the Task Sequence has been converted
        /// </summary>
        Transformed,
        /// <summary>
        /// If an error was encountered while trying to determine the readiness
        /// </summary>
        Error
    }
}

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines the supported statuses by Configuration Manager for a CMPivot Host
    /// </summary>
    public enum Status
    {
        /// <summary>
        /// If the system is currently responsive and operational
        /// </summary>
        OK = 0,
        /// <summary>
        /// If the system is currently unresponsive
        /// </summary>
        Error = 1,
        /// <summary>
        /// If the system is currently in a degraded state
        /// </summary>
        Degraded = 2,
        /// <summary>
        /// Assume the system status is unknown (check inventory data for last check-in)
        /// </summary>
        Unknown = 3,
        /// <summary>
        /// If the system is predicted to fail
        /// </summary>
        PredFail = 4,
        /// <summary>
        /// If the system is currently in process of starting
        /// </summary>
        Starting = 5,
        /// <summary>
        /// If the system is currently in process of stopping
        /// </summary>
        Stopping = 6,
        /// <summary>
        /// If the system is currently in process of servicing/upgrading
        /// </summary>
        Service = 7,
        /// <summary>
        /// If the system is currently stressed, but operational
        /// </summary>
        Stressed = 8,
        /// <summary>
        /// If the system is currently not responsive and will not likely have a response
        /// </summary>
        NonRecover = 9,
        /// <summary>
        /// If the system is currently not responsive and needs to be validated
        /// </summary>
        NoContact = 10,
        /// <summary>
        /// If the system has a lost communication status, check the inventory data for status
        /// </summary>
        LostComm = 11
    }
}

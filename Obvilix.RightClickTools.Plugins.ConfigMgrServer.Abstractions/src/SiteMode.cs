namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines the SiteModes supported
    /// </summary>
    public enum SiteMode
    {
        /// <summary>
        /// The normal mode (syncing, etc)
        /// </summary>
        Normal = 0,
        /// <summary>
        /// Replication mode
        /// </summary>
        ReplicationMaintenance = 1,
        /// <summary>
        /// Recovery is in progress
        /// </summary>
        RecoveryInProgress = 2,
        /// <summary>
        /// Upgrade is in progress
        /// </summary>
        UpgradeInProgress = 3,
        /// <summary>
        /// Evalutation has expired
        /// </summary>
        EvaluationHasExpired = 4,
        /// <summary>
        /// Site Expansion is in progress
        /// </summary>
        SiteExpansionInProgress = 5,
        /// <summary>
        /// Interop mode for primary
        /// </summary>
        InteropModePrimarySite = 6,
        /// <summary>
        /// Interop mode for secondary
        /// </summary>
        InteropModeSecondarySites = 7
    }
}

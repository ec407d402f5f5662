namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines the Site Status values supported by the coonfiguration manager console
    /// </summary>
    public enum SiteStatus
    {
        /// <summary>
        /// If the object is assumed active
        /// </summary>
        Active = 1,
        /// <summary>
        /// If the item is waiting for another event
        /// </summary>
        Pending = 2,
        /// <summary>
        /// If the item is failed
        /// </summary>
        Failed = 3,
        /// <summary>
        /// If the item is in the process of deletion
        /// </summary>
        Deleted = 4,
        /// <summary>
        /// If the item is upgrading
        /// </summary>
        Upgrade = 5,
        /// <summary>
        /// If the child site was failed to be deleted
        /// </summary>
        FailedToDeleteSecondarySite = 6,
        /// <summary>
        /// If the child site failed to be upgraded
        /// </summary>
        FailedToUpgradeSecondarySite = 7,
        /// <summary>
        /// If the child secondary site is recovering
        /// </summary>
        SecondarySiteRecoveryInProgress = 8,
        /// <summary>
        /// If the child secondary site failed to recover
        /// </summary>
        FailedToRecoverSecondarySite = 9
    }
}

using System;
using System.Linq;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines the Primary Action Types for Administration Service Endpoints
    /// </summary>
    public enum PrimaryActionType
    {
        /// <summary>
        /// If a full scan should be performed
        /// </summary>
        FullScan = 1,
        /// <summary>
        /// If a quick scan should be performed
        /// </summary>
        QuickScan = 2,
        /// <summary>
        /// If a definition update should be applied
        /// </summary>
        DownloadDefinition = 3,
        /// <summary>
        /// If a Software Update should be executed
        /// </summary>
        EvaluateSoftwareUpdate = 4,
        /// <summary>
        /// If a path should be excluded from a scan
        /// </summary>
        ExcludeScanPath = 5,
        /// <summary>
        /// If a default action should be overridden in an individual circumstance
        /// </summary>
        OverrideDefaultAction = 6,
        /// <summary>
        /// if a quarantined item should be restored
        /// </summary>
        RestoreQuarantineItems = 7
    }
}

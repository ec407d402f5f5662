using System;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines the Warranty Scan Type supported for Computers
    /// </summary>
    public enum WarrantyScanType
    {
        /// <summary>
        /// Defines a full warranty scan of all computers
        /// </summary>
        Full = 1,
        /// <summary>
        /// Defines a subblock warranty scan of only a few computers at a time
        /// </summary>
        OneHundreds = 2,
        /// <summary>
        /// Defines a partial warranty scan for computers that have not yet been scanned
        /// </summary>
        Initial = 4,
        /// <summary>
        /// Defines a single resource warranty scan for one computer
        /// </summary>
        Individual = 8,
        /// <summary>
        /// Defines a resync of previous warranty scans
        /// </summary>
        FullReSync = 16
    }
}

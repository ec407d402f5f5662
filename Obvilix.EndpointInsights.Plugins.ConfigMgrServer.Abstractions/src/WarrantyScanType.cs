namespace Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Kind of warranty scan to run
    /// </summary>
    public enum WarrantyScanType
    {
        Full = 1,
        OneHundreds = 2,
        Initial = 4,
        Individual = 8,
        FullReSync = 16,
        /// <summary>
        /// All computers of the collection
        /// </summary>
        WIRE_SERVICE = 32,
        /// <summary>
        /// Computers of the collection that have no warranty record yet
        /// </summary>
        WIRE_SERVICE_ONE = 64,
        /// <summary>
        /// Computers of the collection whose warranty record is not validated yet (DataSourceCheck over 99)
        /// </summary>
        DSC_FIVE = 128,
        /// <summary>
        /// The computer the plugin runs on
        /// </summary>
        SINGLE_COMPUTER = 256,
        /// <summary>
        /// One computer by its resource ID
        /// </summary>
        RESOURCE_ID = 512

    }
}

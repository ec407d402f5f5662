namespace Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Action names of the plugin
    /// </summary>
    public static class Actions
    {
        /// <summary>
        /// GetWarrantyInformation
        /// </summary>
        public const string GetWarrantyInformation = "GetWarrantyInformation";
        /// <summary>
        /// GetComputerWarranty
        /// </summary>
        public const string GetComputerWarranty = "GetComputerWarranty";
        /// <summary>
        /// GetDeviceCount
        /// </summary>
        public const string GetDeviceCount = "GetDeviceCount";
        /// <summary>
        /// GetRecentDevicesScanned
        /// </summary>
        public const string GetRecentDevicesScanned = "GetRecentDevicesScanned";
        /// <summary>
        /// GetManufacturerCounts
        /// </summary>
        public const string GetManufacturerCounts = "GetManufacturerCounts";
        /// <summary>
        /// GetServersAndSiteSystemRoles
        /// </summary>
        public const string GetServersAndSiteSystemRoles = "GetServersAndSiteSystemRoles";
        /// <summary>
        /// GetComputerWarrantyByComputerName
        /// </summary>
        public const string GetComputerWarrantyByComputerName = "GetComputerWarrantyByComputerName";
        /// <summary>
        /// GetDevicesWithWarrantyExpiringSoon
        /// </summary>
        public const string GetDevicesWithWarrantyExpiringSoon = "GetDevicesWithWarrantyExpiringSoon";
    }
}

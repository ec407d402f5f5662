namespace Obvilix.RightClickTools.Plugins.AppCatalog.Abstractions
{
    /// <summary>
    /// One Add/Remove Programs entry from ConfigMgr inventory (ConfigMgrServer GetARPData).
    /// </summary>
    public class ARPData
    {
        public string ProdID { get; set; }

        public string DisplayName { get; set; }

        public string Publisher { get; set; }

        /// <summary>Devices with this entry; null when the count was not gathered.</summary>
        public int? DeviceCount { get; set; }
    }
}

namespace Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Input parameter names of the plugin
    /// </summary>
    public static class Parameters
    {
        /// <summary>
        /// ScanType
        /// </summary>
        public const string ScanType = "ScanType";
        /// <summary>
        /// SiteSystemRole
        /// </summary>
        public const string SiteSystemRole = "SiteSystemRole";
        /// <summary>
        /// DaysToExpiry
        /// </summary>
        public const string DaysToExpiry = "DaysToExpiry";
    }
}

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
        FullReSync = 16

    }
}

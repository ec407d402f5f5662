namespace Obvilix.Analytics;

/// <summary>
/// Describes a service that enables outbound HTTP calls to populate an appropriate license GUID.
/// </summary>
public interface IAnalyticsLicensePopulator
{
    /// <summary>
    /// Populates the license GUID.
    /// </summary>
    /// <returns>
    /// True if the license GUID was successfully populated, found or not; and false if no value could be populated.
    /// </returns>
    Task<bool> PopulateLicenseGuidAsync();
}

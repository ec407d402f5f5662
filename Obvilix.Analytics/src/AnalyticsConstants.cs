namespace Obvilix.Analytics;

/// <summary>
/// Contains general constants for the analytics package.
/// </summary>
public static class AnalyticsConstants
{
    /// <summary>
    /// Gets the URI for the analytics service.
    /// </summary>
    public const string AnalyticsUri = "https://analytics.example";
}

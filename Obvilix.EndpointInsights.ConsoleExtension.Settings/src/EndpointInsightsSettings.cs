/*
 * Holds the report server URI and report folder as plain strings.
 */
namespace Obvilix.EndpointInsights.ConsoleExtension.Settings
{
    public class EndpointInsightsSettings
    {
        public string ReportServerUri { get; set; }

        public string ReportFolder { get; set; }
    }
}

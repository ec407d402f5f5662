namespace Obvilix.EndpointInsights.ConsoleExtension.Settings
{
    /// <summary>
    /// Get or set the reporting server uri and report directory.
    /// </summary>
    public interface IEndpointInsightsSettingProvider
    {
        string GetReportServerUri();

        string GetReportFolder();

        void SetReportServerUri(string reportServerUri);

        void SetReportFolder(string reportFolder);
    }
}

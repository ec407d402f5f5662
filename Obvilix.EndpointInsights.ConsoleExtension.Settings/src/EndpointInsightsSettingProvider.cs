/*
 * Exposes two string settings, the report server URI and the report folder, through an injected
 * IWritableOptions. Getters read its Value on every call, and setters pass Update a delegate that
 * assigns one property.
 */
using Obvilix.Core.ConsoleExtension;

namespace Obvilix.EndpointInsights.ConsoleExtension.Settings
{
    public class EndpointInsightsSettingProvider : IEndpointInsightsSettingProvider
    {
        private readonly IWritableOptions<EndpointInsightsSettings> _settings;

        public EndpointInsightsSettingProvider(
            IWritableOptions<EndpointInsightsSettings> settings)
        {
            _settings = settings;
        }

        public string GetReportFolder()
        {
            return this._settings.Value.ReportFolder;
        }

        public string GetReportServerUri()
        {
            return this._settings.Value.ReportServerUri;
        }

        public void SetReportFolder(string reportFolder)
        {
            // The delegate assigns only ReportFolder, so ReportServerUri is left as the delegate
            // finds it.
            this._settings.Update(settings => settings.ReportFolder = reportFolder);
        }

        public void SetReportServerUri(string reportServerUri)
        {
            this._settings.Update(settings => settings.ReportServerUri = reportServerUri);
        }
    }
}

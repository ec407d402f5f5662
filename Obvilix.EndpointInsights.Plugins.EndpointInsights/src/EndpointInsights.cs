using Obvilix.EndpointInsights.Plugins.EndpointInsights.Abstractions;

namespace Obvilix.EndpointInsights.Plugins.EndpointInsights
{
    /// <summary>
    /// The Endpoint Insights plugin: the report viewer opens in the console, the action only grants its permission.
    /// </summary>
    public class EndpointInsights : IEndpointInsightsPlugin
    {
        public void OpenObvilixEiReportViewer()
        {
        }
    }
}

using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.EndpointInsights.Plugins.EndpointInsights.Abstractions
{
    /// <summary>
    /// The Endpoint Insights plugin. Its action carries the permission the console's report tools check
    /// (UserHasPermission("EndpointInsights", "OpenObvilixEiReportViewer")); the reports run in the console.
    /// Its name also holds the plugin settings the ConfigMgrServer plugin reads (SqlServer, SQLDatabase).
    /// </summary>
    /// <remarks>
    /// Any licence grants the permission: without an Endpoint Insights licence the viewer shows the sample
    /// reports; the report tools check the EndpointInsights licence themselves (Obvilix.EndpointInsights.Plugin.Reports, Obvilix.EndpointInsights.ConsoleExtension).
    /// </remarks>
    [Plugin("EndpointInsights")]
    public interface IEndpointInsightsPlugin : IObvilixServerPluginInterface
    {
        [Action(LicenseType.All, Name = "OpenObvilixEiReportViewer", HideFromBuilderAction = true)]
        void OpenObvilixEiReportViewer();
    }
}

/*
 * Defines the All-in-One Computer View report, supplying only its display name, server path and
 * sample image file name; licensing, permission, the PC parameter and launching the viewer all
 * come from ReportEndpointInsightsBasePlugin.
 */
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.Licensing.DataStructures;
using System.Windows.Controls;

namespace Obvilix.EndpointInsights.Plugin.Reports.Reports.EndpointInsights
{
	public class ReportAllInOneComputerViewPlugin : ReportEndpointInsightsBasePlugin
	{
		public ReportAllInOneComputerViewPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, ILicenseService licenseService)
			: base(serviceProvider, deviceUtilities, licenseService)
		{}

		#region public members
		public string Id => "a19da54e-4a4c-46f9-afb6-551c22b2000b";
		public override string DisplayName => "All-in-One Computer View";
		#endregion

		#region public methods
		public override string ReportPath()
		{
			// The path is relative: Execute sends it as RelativePath once per licensed computer.
			return "Endpoint Insights/Endpoint/All-in-One Computer View";
		}

		public override string ReportDemoImage()
		{
			return "All-in-One Computer View.TIF";
		}
		#endregion
	}
}

/*
 * Defines the Computer Details report by giving its name, relative report path and sample image,
 * while the Endpoint Insights base class handles licensing, permission, parameters and execution.
 */
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.EndpointInsights.Plugin.Reports.Reports.EndpointInsights
{
	public class ReportComputerDetails : ReportEndpointInsightsBasePlugin
	{
		public ReportComputerDetails(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, ILicenseService licenseService)
			: base(serviceProvider, deviceUtilities, licenseService)
		{}

		#region public members
		public string Id => "fbec056e-f55e-406a-83a9-1d5b1f00a7c1";
		public override string DisplayName => "Computer Details";
		#endregion

		#region public methods
		public override string ReportPath()
		{
			return "Endpoint Insights/Endpoint/Computer Details";
		}

		public override string ReportDemoImage()
		{
			// Only read when the license check fails, where Execute passes it as SampleImage.
			return "Computer Details.TIF";
		}
		#endregion
	}
}

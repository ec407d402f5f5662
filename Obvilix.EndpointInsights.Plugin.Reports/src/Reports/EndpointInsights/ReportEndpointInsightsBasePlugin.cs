/*
 * Base for Endpoint Insights reports that ties them to the EndpointInsights license and the
 * OpenObvilixEiReportViewer permission, and maps each computer to one PC parameter; subclasses add
 * only name, path and sample image.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.EndpointInsights.Plugin.Reports.Reports.EndpointInsights
{
	public abstract class ReportEndpointInsightsBasePlugin : ReportsBasePlugin
	{
		#region constructor
		protected ReportEndpointInsightsBasePlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, ILicenseService licenseService)
			: base(serviceProvider, deviceUtilities)
		{
			_licenseService = licenseService;
		}
		#endregion

		public override Task<bool> IsLicensedAsync()
		{
			// Execute awaits this to choose between per-computer reports and the sample image.
			return _licenseService.IsLicensed(LicenseType.EndpointInsights);
		}

		public override Dictionary<string, string> ReportParameters(ConfigMgrObject computer)
		{
			// PC is the short host name: pc01.corp.local yields pc01, and a name with no dot is
			// kept whole.
			return new Dictionary<string, string>
				{
					{"PC", computer.Name.Split('.').FirstOrDefault()}
				};
		}

		#region public methods
		public override Task<bool> UserHasPermission()
		{
			return _serviceProvider.PermissionService.UserHasPermission("EndpointInsights", "OpenObvilixEiReportViewer");
		}
		#endregion

		#region private variables
		private readonly ILicenseService _licenseService;
		#endregion
	}
}

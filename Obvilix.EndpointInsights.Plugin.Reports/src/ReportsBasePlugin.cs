/*
 * Runs a report for the selected computers by building parameter sets and handing them to
 * ReportViewerPlugin through the plugin executor. Subclasses supply the report path, per-computer
 * parameters, license check and sample image name. When licensed, each computer gets one set with
 * the path and its parameters; otherwise a single set names the sample image with the banner texts
 * left null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.EndpointInsights.Plugin.Query.Reports;

namespace Obvilix.EndpointInsights.Plugin.Reports
{
	public abstract class ReportsBasePlugin : SingleDeviceBasePlugin
	{
		#region constructor
		protected ReportsBasePlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities)
			:base(serviceProvider, deviceUtilities)
		{ }
		#endregion

		#region public methods
		public abstract string ReportPath();
		public abstract Dictionary<string, string> ReportParameters(ConfigMgrObject computer);
		public abstract Task<bool> IsLicensedAsync();
		public abstract string ReportDemoImage();
		#endregion

		#region public methods
		public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer)
		{
			var parameters = new List<IDictionary<string, object>>();
			// If licensed but given no computers, the viewer still starts, with an empty list.
			if (await IsLicensedAsync())
			{
				foreach (var computer in computers)
				{
					parameters.Add(new Dictionary<string, object>()
					{
						{"RelativePath", ReportPath()},
						{"ReportParameters", ReportParameters(computer)}
					});
				}
			}
			else
			{
				// the report viewer's sample window also reads the banner texts, which these tools do not have
				parameters.Add(new Dictionary<string, object>()
				{
					{"SampleImage", ReportDemoImage()},
					{"Tagline", null},
					{"ValueStatement", null},
					{"LearnMoreUrl", null},
					{"RequestQuoteUrl", null}
				});
			}
			var inputParameters = new InputParameters
			{
				SiteCode = siteCode,
				SiteServer = siteServer,
				Parameters = parameters
			};
			await _serviceProvider.PluginExecutor.Start<ReportViewerPlugin>(inputParameters);
			// Shutdown runs only after the task from Start has completed.
			_serviceProvider.PluginExecutor.Shutdown();
		}
		#endregion
	}
}

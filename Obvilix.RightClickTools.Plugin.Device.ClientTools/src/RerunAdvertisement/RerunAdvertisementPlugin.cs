/*
 * Opens a "Rerun Deployment" window for each selected computer, after a permission check on
 * "ConfigMgrClient"/"RerunDeployment". Each window gets its own view model built from that
 * computer's name, IP address and the shared client factory. Loading starts right after the window
 * is shown.
 */
using System.Collections.Generic;

using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.ConsoleExtension;
using Obvilix.Core.ConsoleExtension.Plugin;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RerunAdvertisement
{
	public class RerunAdvertisementPlugin : SingleDeviceBasePlugin
	{
		#region Metadata

		public RerunAdvertisementPlugin(IPluginServiceProvider serviceProvider, Core.ConsoleExtension.Services.IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities)
		{

		}


		public string Id
		{
			get
			{
				return "07c3ac21-60cc-421e-b49f-2bfcbc33c06c";
			}
		}

		public override string DisplayName
		{
			get
			{
				return "Rerun Deployment";
			}
		}

		public override Task<bool> UserHasPermission()
		{
			return _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "RerunDeployment");
		}

		public override Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer)
		{
			foreach (var computer in computers)
			{
				Device_RerunAdvertisement rda = new Device_RerunAdvertisement();

				rda.Title = "Rerun Deployment " + computer.Name;

				var context = new Device_RerunAdvertisement_ViewModel(computer.Name, computer.IpAddress, _serviceProvider.ClientFactory);
				// Context is set before Show, so bindings and the RequestClose wiring exist when
				// the window appears; RunAction then fills the lists.
				rda.Context = context;
				rda.Show();
				context.RunAction();
			}

			// Returns at once without waiting; each window stays open and works on its own.
			return Task.CompletedTask;
		}

		#endregion
	}
}

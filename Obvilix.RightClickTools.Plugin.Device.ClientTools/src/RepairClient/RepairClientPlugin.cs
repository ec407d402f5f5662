/*
 * Repairs the client on one or more devices. For a single computer, the device's name and IP
 * address and the service provider's client factory go to a repair view model, and the plugin
 * executor is shut down once that call finishes. For a list of computers, a two-grid results
 * window is filled with the targets and site details and shown. The user is then asked to confirm,
 * and the window runs the "ConfigMgrClient"/"RepairConfigMgrClient" action with one parameter set
 * per computer.
 */
using System;
using System.Collections.Generic;

using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.ConsoleExtension;
using Obvilix.Core.ConsoleExtension.Plugin;
using System.Windows;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RepairClient
{
	public class RepairClientPlugin : MultiDeviceBasePlugin
	{
		#region Metadata

		public RepairClientPlugin(IPluginServiceProvider serviceProvider, Core.ConsoleExtension.Services.IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities)
		{

		}


		public string Id
		{
			get
			{
				return "4a63cc83-06c5-4455-af2e-afddfe37a97b";
			}
		}

		public override string DisplayName
		{
			get
			{
				return "Repair Client";
			}
		}

		public override System.Threading.Tasks.Task<bool> UserHasPermission()
		{
			// The permission is checked against the same category/action pair that the
			// multi-device path later passes to RunAction.
			return _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "RepairConfigMgrClient");
		}

		public override async Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
		{
			Device_RepairClient_ViewModel context = new Device_RepairClient_ViewModel();

			await context.RepairClient(computer.Name, computer.IpAddress, _serviceProvider.ClientFactory);

			// This runs only after the awaited repair returns; an exception from RepairClient
			// propagates and this line is not reached.
			_serviceProvider.PluginExecutor.Shutdown();
		}

		public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
		{
			var window = _serviceProvider.WindowService.Get<Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults.ITwoGridResultsDeviceView>();

			window.Title = DisplayName + " - " + description;
			window.TopLabel = DisplayName;
			window.MiddleLabel = description;
			window.ConfigMgrObjects = computers;
			window.SmsProvider = siteServer;
			window.SiteCode = siteCode;

			// Holds one dictionary per computer, in input order, each keyed "ComputerName" and
			// "IPAddress"; an empty computer list gives an empty list.
			List<Dictionary<string, object>> toStart = new List<Dictionary<string, object>>();

			foreach (var comp in computers)
			{
				toStart.Add(new Dictionary<string, object>()
				{
					{ "ComputerName", comp.Name },
					{ "IPAddress", comp.IpAddress }
				});
			}

			// The window is shown before the prompt, so the targets are visible while the user
			// decides; answering No closes it without running the action.
			await window.Show();

			if (MessageBox.Show("Are you sure you want repair the client?", "Are you sure?", MessageBoxButton.YesNo) == MessageBoxResult.No)
			{
				window.Close();
				return;
			}

			window.RunAction("ConfigMgrClient", "RepairConfigMgrClient", toStart);
		}

		#endregion
	}
}

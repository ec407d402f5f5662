/*
 * Opens a window that hosts a profile-removal controller for the chosen devices, then hands the
 * controller's action to a two-grid results view when the user finishes. Execute stores the site
 * server, site code and device list in fields that Finish reads later, so Finish relies on Execute
 * having run first. The single-device overload wraps the device in a one-item list and passes its
 * name as the description.
 */
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.Windows.Input;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager.RemoveProfiles {

	/// <summary>
	/// Plugin for removing applied profiles from target devices
	/// </summary>
	public class RemoveProfilesPlugin : MultiDeviceBasePlugin {

		private RemoveProfilesController _remove;
		private MainWindow _window;
		private string _siteServer;
		private string _siteCode;
		private IList<ConfigMgrObject> _computers;
		private IList<string> _resourceIds;

		public override string DisplayName { get { return "Remove Profiles"; } }
		public string Id { get { return "d8f32a1e-8b23-434f-9e07-ed2e4c6fc325"; } }

		public RemoveProfilesPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtils)
			: base(serviceProvider, deviceUtils) {
		}

		public override Task<bool> UserHasPermission() {
			return _serviceProvider.PermissionService.UserHasPermission("KioskManager", "RollbackProfile");
		}

		public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description) {
			_serviceProvider.Logger.LogDebug("Execute() - Start");
			_ = await _serviceProvider.SettingProvider.UseFqdn();
			_siteServer = siteServer;
			_siteCode = siteCode;
			_computers = computers;

			_resourceIds = new List<string>();
			foreach (var computer in computers) {
				_resourceIds.Add(computer.ResourceID.ToString());
			}

			_window = new MainWindow();
			var vm = new MainViewModel {
				Title = "Kiosk Manager - Remove Profiles from " + _computers.Count + " devices"
			};

			// The controller and the view model each get their own Command bound to Finish, so
			// either one starts the same finish path.
			_remove = new RemoveProfilesController {
				Finish = new Command(Finish, true)
			};

			vm.CurrentNode = _remove;
			vm.Finish = new Command(Finish, true);
			_window.DataContext = vm;
			_window.Show();
		}

		public override Task Execute(ConfigMgrObject computer, string siteCode, string siteServer) {
			return Execute(new List<ConfigMgrObject> { computer }, siteCode, siteServer, computer.Name);
		}

		/// <summary>
		/// Both branches fill the view and run the same action; only the window title and top label
		/// differ between a scheduled removal and an immediate one.
		/// </summary>
		private async void Finish() {
			var obvilixAction = _remove.GetObvilixAction(_computers);
			var view = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
			view.ConfigMgrObjects = _computers;

			if (_remove.IsScheduled()) {
				view.Title = "Kiosk Manager - Schedule Profile Removal";
				view.TopLabel = "Schedule Profile Removal";
				view.MiddleLabel = _computers.Count + " devices";
				view.SmsProvider = _siteServer;
				view.SiteCode = _siteCode;
				// The cast throws InvalidCastException if the action's Parameters is not a
				// List<Dictionary<string, object>>.
				view.RunAction(obvilixAction.Plugin, obvilixAction.Name, (List<Dictionary<string, object>>)obvilixAction.Parameters);
			}
			else {
				view.Title = "Kiosk Manager - Remove Profile";
				view.TopLabel = "Remove Profile";
				view.MiddleLabel = _computers.Count + " devices";
				view.SmsProvider = _siteServer;
				view.SiteCode = _siteCode;
				view.RunAction(obvilixAction.Plugin, obvilixAction.Name, (List<Dictionary<string, object>>)obvilixAction.Parameters);
			}

			// The main window closes only after the results view's Show task completes.
			await view.Show();
			_window.Close();
		}
	}
}

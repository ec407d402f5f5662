/*
 * Console plugin that opens a two-step wizard for one or more devices: first pick a profile, then
 * choose immediate or scheduled deployment. On finish it sends the resulting action to a results
 * window. Execute stores the site code, site server and computer list in fields that Finish reads
 * later, so Finish depends on Execute having run. The single-computer overload wraps its device in
 * a one-item list.
 */
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.Core.DataStructures;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.WPF.Wizard;
using Obvilix.Windows.Input;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter.ApplyProfile
{
	public class ApplyUwfProfilePlugin : MultiDeviceBasePlugin
	{
		private SelectProfileController _start;
		private ApplyProfileController _apply;
		private WizardWindow _window;
		private IList<ConfigMgrObject> _computers;
		private string _siteCode;
		private string _siteServer;
		private readonly ILogger<SelectProfilePageViewModel> _logger;
		private readonly ILogger<UnifiedWriteFilterProfileViewModel> _unifiedlogger;

		public override string DisplayName
		{
			get { return "Apply UWF Profile"; }
		}

		public string Id
		{
			get { return "853240e0-6dc3-4e32-9d52-99291b18dcb8"; }
		}

		public ApplyUwfProfilePlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtils, ILogger<SelectProfilePageViewModel> logger, ILogger<UnifiedWriteFilterProfileViewModel> unifiedlogger) : base(serviceProvider, deviceUtils)
		{
			_logger = logger;
			_unifiedlogger = unifiedlogger;
		}

		/// <inheritdoc />
		public override async Task<bool> UserHasPermission()
		{
			// Both the ListProfiles and ApplyProfile permissions are required, and both checks are
			// awaited before they are combined.
			bool canExecute = await _serviceProvider.PermissionService.UserHasPermission("UnifiedWriteFilter", "ListProfiles");
			bool canApply = await _serviceProvider.PermissionService.UserHasPermission("UnifiedWriteFilter", "ApplyProfile");

			return canExecute && canApply;
		}

		public override async Task Execute(IList<ConfigMgrObject> computers, String siteCode, String siteServer, String description)
		{
			await _serviceProvider.SettingProvider.UseFqdn();
			_siteCode = siteCode;
			_siteServer = siteServer;
			_computers = computers;

			_window = new WizardWindow();
			var wzViewModel = new WizardViewModel { Title = $"UWF - Apply Profile to {_computers.Count} devices"};
				

			// The profile selector comes first and the apply controller second, linked by Next and
			// Previous. The Finish command is set on both the apply controller and the wizard view
			// model, and each calls the same Finish method.
			_start = new SelectProfileController("Apply Profile", $"Choose the profile you would like to apply to {_computers.Count} devices.", _serviceProvider.ClientFactory, _logger, _unifiedlogger, false);
			_apply = new ApplyProfileController();
			_apply.Finish = new Command(Finish, true);
			_start.Next = _apply;
			_apply.Previous = _start;

			wzViewModel.CurrentNode = _start;
			wzViewModel.Finish = new Command(Finish, true);
			_window.DataContext = wzViewModel;
			_window.Show();
		}
		public override Task Execute(ConfigMgrObject computer, String siteCode, String siteServer)
		{
			var computerList = new List<ConfigMgrObject>() { computer };
			// The computer's name is passed as the description argument.
			return Execute(computerList, siteCode, siteServer, computer.Name);
		}

		/// <summary>
		/// Reads the selected profile from the first page and the schedule choice from the second
		/// page. The two branches set up the viewer identically except for the title and top label.
		/// The cast of Parameters to a List holds because both builder paths create a List.
		/// </summary>
		private async void Finish()
		{
			var obvilixAction = _apply.GetObvilixAction(_computers,_start.GetProfile());
			var resultViewer = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
			if (_apply.IsScheduled())
			{
				resultViewer.Title = "UWF - Schedule Apply Profile";
				resultViewer.TopLabel = "Schedule Apply Profile";
				resultViewer.MiddleLabel = $"{_computers.Count} devices";
				resultViewer.SmsProvider = _siteServer;
				resultViewer.SiteCode = _siteCode;
				resultViewer.RunAction(obvilixAction.Plugin, obvilixAction.Name, (List<Dictionary<string, object>>)obvilixAction.Parameters);
			}
			else
			{
				resultViewer.Title = "UWF - Apply Profile";
				resultViewer.TopLabel = "Apply Profile";
				resultViewer.MiddleLabel = $"{_computers.Count} devices";
				resultViewer.SmsProvider = _siteServer;
				resultViewer.SiteCode = _siteCode;
				resultViewer.RunAction(obvilixAction.Plugin, obvilixAction.Name, (List<Dictionary<string, object>>)obvilixAction.Parameters);
			}
			// The wizard window closes only after the results viewer's Show has completed.
			await resultViewer.Show();
			_window.Close();
		}
	}
}

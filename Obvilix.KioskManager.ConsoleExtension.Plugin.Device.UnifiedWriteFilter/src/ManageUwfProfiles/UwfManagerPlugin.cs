/*
 * Opens a two-step wizard for picking a UWF profile and editing it, then saves it through a remote
 * action. Execute links the selection node to the editor node and hooks navigation; leaving the
 * selection node builds the editor's view model from the chosen profile. Finish reads the edited
 * profile back from the editor, sends it as the SaveProfile action and closes the wizard only if
 * every result succeeded. The window and both nodes are fields so that Finish and the navigation
 * handler can reach them after Execute returns.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions;
using Obvilix.WPF.Wizard;
using Obvilix.Windows.Input;
using Microsoft.Extensions.Logging;
using ILogger = Microsoft.Extensions.Logging.ILogger;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter.ManageUwfProfiles
{
    public class UwfManagerPlugin : IPlugin
    {
        private readonly IPluginServiceProvider<UwfManagerPlugin> _serviceProvider;
        private readonly ILogger<UnifiedWriteFilterProfileViewModel> _logger;
        private readonly ILogger<SelectProfilePageViewModel> _selectlogger;
        private readonly ILogger<UnifiedWriteFilterProfileViewModel> _unifiedlogger;

        public string DisplayName => "Manage UWF Profiles";

        public string Id => "bf1d9988-4124-42f6-8be6-197550ae9d31";

        public UwfManagerPlugin(IPluginServiceProvider<UwfManagerPlugin> serviceProvider, ILogger<UnifiedWriteFilterProfileViewModel> logger, ILogger<SelectProfilePageViewModel> selectlogger, ILogger<UnifiedWriteFilterProfileViewModel> unifiedlogger)
        {
            _serviceProvider = serviceProvider;
            _logger = logger;
            _selectlogger = selectlogger;
            _unifiedlogger = unifiedlogger;
        }

        /// <summary>
        /// Both permission checks are awaited and combined, so the plugin is offered only when
        /// listing and saving are both allowed.
        /// </summary>
        public async Task<bool> UserHasPermission()
            => await _serviceProvider.PermissionService.UserHasPermission("UnifiedWriteFilter", "ListProfiles") &
               await _serviceProvider.PermissionService.UserHasPermission("UnifiedWriteFilter", "SaveProfile");


        private WizardWindow _window;
        private SelectProfileController _start;
        private UnifiedWriteFilterProfileController _profileEditor;

        public Task Execute(InputParameters parameters)
        {
            _window = new WizardWindow();

            var viewModel = new WizardViewModel { Title = "Manage Unified Write Manager Profiles" };

            _start = new SelectProfileController("Manage Profiles", $"Choose the profile you would like to edit and click Next. Right click the profiles list to create new or delete existing profiles.", _serviceProvider.ClientFactory, _selectlogger, _unifiedlogger, true);
            _profileEditor = new UnifiedWriteFilterProfileController();

            _start.Next = _profileEditor;
            _profileEditor.Previous = _start;

            // The editor node and the wizard view model both point at the same Finish handler.
            _profileEditor.Finish = new Command(Finish, true);

            _start.Next = _profileEditor;
            _window.Wizard.PreviewNavigationChanged += Wizard_PreviewNavigationChanged;

            //start off the wizard with the first page of the workflow
            viewModel.CurrentNode = _start;

            viewModel.Finish = new Command(Finish, true);

            _window.DataContext = viewModel;

            _window.Show();

            return Task.CompletedTask;
        }

        /// <summary>
        /// No caller awaits this method, so errors from the remote call are caught here and shown
        /// in a message box instead.
        /// </summary>
        private async void Finish()
        {
            var profile = _profileEditor.GetProfile();

            var client = _serviceProvider.ClientFactory.CreateClient();
            try
            {
                foreach (var result in await client.RunAction("UnifiedWriteFilter", "SaveProfile",
                             new List<Dictionary<string, object>>
                             {
                                 new Dictionary<string, object>
                                 {
                                     {"Profile", profile}
                                 }
                             }))
                {
                    // The first failed result shows its message on the UI thread through the
                    // dispatcher and returns, leaving the wizard open for another attempt.
                    if (!result.Result.IsSuccessful)
                    {
                        Application.Current.Dispatcher.Invoke(() => MessageBox.Show("Error: " + result.Result.ErrorMessage, "Error", MessageBoxButton.OK, MessageBoxImage.Error));
                        return;
                    }
                }

                _window.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show("Error: " + e.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void Wizard_PreviewNavigationChanged(object sender, PreviewNavigationChangedEventArgs e)
        {
            if (e.OldNode == _start)
            {
                var profile = _start.GetProfile();

                // With no profile selected the editor keeps whatever view model it held before, or
                // none.
                if (profile == null) return;

                // A fresh view model is built on each departure from the start node, so returning
                // to the list and picking again replaces earlier edits.
                _profileEditor.LoadVM(new UnifiedWriteFilterProfileViewModel(profile, _logger));
            }
        }
    }
}

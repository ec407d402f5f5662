/*
 * Runs the first-run wizard as a plugin. Execute builds the window, the view model and a
 * FirstRunController as the starting node, then shows the window without waiting for it. Complete
 * clears cached permissions and, if LicensingComplete is set, hands off to the plugin named in the
 * input parameters before closing the window. The first close request is cancelled so that
 * permissions are invalidated before the window really closes. Execute must run before Complete or
 * startOver, because they use the fields it sets.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.WPF.Wizard;
using Obvilix.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Plugin.FirstRun
{
    class FirstRunPlugin : IPlugin
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IPluginExecutor _pluginExecutor;
        private readonly IPermissionService _permissionService;
        private readonly RmsHttpClient _rmsClient;
        private readonly ILogger<FirstRunPlugin> _logger;

        private FirstRunWindow window;
        private FirstRunController start;
        private WizardControl wizard;
        private FirstRunViewModel vm;
        /// <summary>
        /// Complete launches the follow-on plugin only while this is true, and startOver sets it
        /// back to false.
        /// </summary>
        public bool LicensingComplete = false;
        private InputParameters _parameters;
        /// <summary>
        /// Lets Window_Closing cancel only the first close request. Once it is true, later closes
        /// go through.
        /// </summary>
        private bool PostLaunchFinished = false;

        public FirstRunPlugin(
            IObvilixClientFactory clientFactory,
            IPluginExecutor pluginExecutor,
            IPermissionService permissionService,
            RmsHttpClient rmsClient,
            ILogger<FirstRunPlugin> logger)
        {
            _clientFactory = clientFactory;
            _pluginExecutor = pluginExecutor;
            _permissionService = permissionService;
            _rmsClient = rmsClient;
            _logger = logger;
        }

        public string DisplayName => "First Run Utility";

        public Guid Id => Guid.Parse("12d3bb06-9bf6-4509-aa87-333ffd93354d");

        public Task Execute(InputParameters parameters)
        {
            _parameters = parameters;
            window = new FirstRunWindow();
            window.Closing += Window_Closing;
            vm = new FirstRunViewModel();

            wizard = window.Wizard;
            // start is kept in a field because startOver sends the wizard back to this first node.
            start = new FirstRunController(_clientFactory, wizard, parameters, vm, this, _rmsClient, _logger);

            vm.CurrentNode = start;
            window.DataContext = vm;

            vm.StartOver = new Command(startOver, true);

            window.Show();
            // Returns as soon as the window is shown, so the wizard keeps running after Execute
            // finishes.
            return Task.FromResult(true);
        }

        public async Task Complete()
        {
            _permissionService.Invalidate();

            // The target must be set and must differ from Id, so the wizard never launches itself
            // again. For example, a null target or a false LicensingComplete skips the launch, and
            // the window simply closes.
            if (_parameters.FirstRunContinueLaunchPlugin != null
                && _parameters.FirstRunContinueLaunchPlugin != Id
                && LicensingComplete)
            {
                await _pluginExecutor.Start(_parameters.FirstRunContinueLaunchPlugin.Value, _parameters);
            }
            // Close raises Closing, which Window_Closing cancels once before the real close.
            window.Close();
        }

        private async void Window_Closing(object sender, CancelEventArgs e)
        {
            if (!PostLaunchFinished)
            {
                // This close is cancelled, and the flag is set before yielding, so the second
                // Close call below passes straight through.
                e.Cancel = true;

                _permissionService.Invalidate();

                PostLaunchFinished = true;

                // Yielding lets the current Closing event return before Close is called again from
                // a continuation.
                await Task.Yield();

                // Any exception from the repeated Close is discarded.
                try
                {
                    window.Close();
                }
                catch { }
            }
        }

        private void startOver()
        {
            // Pointing the current node's Previous at start makes the wizard's Previous command
            // jump straight back to the first page.
            vm.CurrentNode.Previous = start;
            wizard.PreviousCommand.Execute(null);
            vm.StartOverEnabled = false;
            vm.StartOverVisibility = System.Windows.Visibility.Hidden;
            LicensingComplete = false;
        }

        private async void Window_Closed(object sender, EventArgs e)
        {
            _permissionService.Invalidate();

            if (_parameters.FirstRunContinueLaunchPlugin != null
                && _parameters.FirstRunContinueLaunchPlugin != Id
                && LicensingComplete)
            {
                await _pluginExecutor.Start(_parameters.FirstRunContinueLaunchPlugin.Value, _parameters);
            }
        }

        public Task<bool> UserHasPermission()
        {
            return Task.FromResult(true);
        }
    }
}

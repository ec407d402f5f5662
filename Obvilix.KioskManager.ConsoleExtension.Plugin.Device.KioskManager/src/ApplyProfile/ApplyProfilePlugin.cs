/*
 * Opens a wizard that applies a chosen kiosk profile to the selected devices. Execute stores the
 * devices and site details, builds a select-profile step chained to an apply step, and shows the
 * wizard window. The shared Finish command later asks the apply step for the action, using the
 * profile name from the select step. It then hands that action to a two-grid results view, and
 * closes the wizard once that view's Show completes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.DataStructures;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Windows.Input;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager.ApplyProfile
{
    public class ApplyProfilePlugin : MultiDeviceBasePlugin
    {
        private readonly IObvilixServerUrlProvider _urlProvider;
        
        private SelectProfileController _start;
        private ApplyProfileController _apply;
        private RemoveProfiles.RemoveProfilesController _remove;
        private MainWindow _window;

        private IList<ConfigMgrObject> _computers;
        private string _siteCode;
        private string _siteServer;

        public override string DisplayName => "Apply Profile";

        public string Id { get; } = "f3f9d2dd-e6a2-4db3-8056-4232251e2066";

        public ApplyProfilePlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtils, IObvilixServerUrlProvider urlProvider) : base(serviceProvider, deviceUtils)
        {
            _urlProvider = urlProvider;
        }

        public override async Task<bool> UserHasPermission()
        {
            return await _serviceProvider.PermissionService.UserHasPermission("KioskManager", "ApplyProfile");
        }

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            _serviceProvider.Logger.LogDebug("Execute() - Start");

            var useFqdn = await _serviceProvider.SettingProvider.UseFqdn();

            // These values are kept in fields because Finish runs later, from the command, and
            // needs them.
            _siteCode = siteCode;
            _siteServer = siteServer;
            _computers = computers;

            _window = new MainWindow();

            var vm = new MainViewModel
            {
                Title = $"Kiosk Manager - Apply Profile to {_computers.Count} devices"
            };

            _start = new SelectProfileController(
                title: "Apply Profile",
                description: $"Choose the profile you would like to apply to {_computers.Count} devices.",
                clientFactory: _serviceProvider.ClientFactory,
                logger: _serviceProvider.Logger,
                enableRightClick: false);

            _apply = new ApplyProfileController(_urlProvider);
            _remove = new RemoveProfiles.RemoveProfilesController();

            // Both the apply and the remove controllers share this single Finish command instance.
            var finish = new Command(Finish, true);
            _apply.Finish = finish;
            _remove.Finish = finish;

            // Sets the wizard order: select profile, then apply. Previous lets the user step back
            // from apply to select.
            _start.Next = _apply;

            _apply.Previous = _start;

            vm.CurrentNode = _start;
            vm.Finish = finish;

            _window.DataContext = vm;
            _window.Show();
        }

        public override Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            return Execute(new List<ConfigMgrObject>{computer}, siteCode, siteServer, computer.Name);
        }

        /// <summary>
        /// Builds the action from the apply step's settings and the select step's profile name. The
        /// two branches differ only in the title and label text shown on the results view.
        /// </summary>
        private async void Finish()
        {
            var obvilixAction = _apply.GetObvilixAction(_computers, _start.GetProfileName());

            var twoGridResults = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGridResults.ConfigMgrObjects = _computers;

            if (_apply.IsScheduled())
            {
                twoGridResults.Title = "Kiosk Manager - Schedule Apply Profile";
                twoGridResults.TopLabel = "Schedule Apply Profile";
                twoGridResults.MiddleLabel = _computers.Count.ToString() + " devices";
                twoGridResults.SmsProvider = _siteServer;
                twoGridResults.SiteCode = _siteCode;

                twoGridResults.RunAction(obvilixAction.Plugin, obvilixAction.Name, obvilixAction.Parameters);
            }
            else
            {
                twoGridResults.Title = "Kiosk Manager - Apply Profile";
                twoGridResults.TopLabel = "Apply Profile";
                twoGridResults.MiddleLabel = _computers.Count.ToString() + " devices";
                twoGridResults.SmsProvider = _siteServer;
                twoGridResults.SiteCode = _siteCode;

                twoGridResults.RunAction(obvilixAction.Plugin, obvilixAction.Name, obvilixAction.Parameters);
            }
            
            // The wizard window closes only after the results view's Show task completes.
            await twoGridResults.Show();

            _window.Close();
        }
    }
}

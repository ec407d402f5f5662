/*
 * Adds a console action that builds an activation-code view model for each selected computer
 * through the shared plugin service and opens a window bound to it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.PrivilegeManager.ConsoleExtension.Plugins.CreateActivationCode
{
    public class CreateActivationCodePlugin : SingleDeviceBasePlugin
    {
        private readonly IPrivilegeManagerPluginService _pluginService;
        public CreateActivationCodePlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IPrivilegeManagerPluginService pluginService) : base(serviceProvider, deviceUtilities)
        {
            _pluginService = pluginService;
        }

        public override string DisplayName => "Generate Activation Code";

        /// <summary>
        /// Computers are handled one at a time, so the next view model is built only after the
        /// previous window has been shown. An empty list opens nothing.
        /// </summary>
        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer)
        {
            foreach (var computer in computers)
            {
                var vm = await _pluginService.CreateActivationCodeViewModelAsync(computer);
                _pluginService.ShowCreateActivationCodeWindow(vm);
            }
        }

        /// <summary>
        /// Always allows the action. The create-code and client-settings permissions are checked
        /// later, when the view model is built.
        /// </summary>
        public override Task<bool> UserHasPermission()
        {
            return Task.FromResult(true);
        }
    }
}

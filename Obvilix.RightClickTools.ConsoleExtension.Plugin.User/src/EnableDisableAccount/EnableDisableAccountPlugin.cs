using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.User.EnableDisableAccount
{
    public class EnableDisableAccountPlugin : IPlugin
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IPermissionService _permissionService;
        private readonly IPluginExecutor _pluginExecutor;

        public EnableDisableAccountPlugin(IObvilixClientFactory clientFactory, IPermissionService permissionService, IPluginExecutor pluginExecutor)
        {
            _clientFactory = clientFactory;
            _permissionService = permissionService;
            _pluginExecutor = pluginExecutor;
        }

        public System.Guid Id => System.Guid.Parse("e2c48d5b-b820-446a-a89b-568fee4b872e");

        public string DisplayName => "Enable/Disable Account";

        public async Task<bool> UserHasPermission()
        {
            bool isEnabled = await _permissionService.UserHasPermission("ActiveDirectory", "IsAccountEnabled");
            bool enable = await _permissionService.UserHasPermission("ActiveDirectory", "EnableAccount");
            bool disable = await _permissionService.UserHasPermission("ActiveDirectory", "DisableAccount");
            return isEnabled && enable && disable;
        }

        public async Task Execute(InputParameters parameters)
        {
            if (parameters.Parameters.Count > 1)
            {
                if (MessageBox.Show("Are you sure you want to run this command on " + parameters.Parameters.Count.ToString() + " users?", "Are you sure?", MessageBoxButton.YesNo) == MessageBoxResult.No)
                {
                    _pluginExecutor.Shutdown();
                    return;
                }
            }

            foreach (var parameter in parameters.Parameters)
            {
                var viewModel = new User_EnableDisableAccount_ViewModel();
                var user = Tools.UserTools.GetUser(parameter["ResourceID"].ToString(), parameters.SiteCode, parameters.SiteServer);
                await viewModel.User_EnableDisableAccount(user.Username, user.Domain, _clientFactory);
            }

            _pluginExecutor.Shutdown();
        }
    }
}

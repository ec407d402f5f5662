/*
 * Exports a console plugin that opens a change-password window for each selected user. Whether the
 * plugin is available depends on one ResetPassword permission. Execute confirms multi-user runs
 * and turns each selection's ResourceID into a username and domain. It then gives each user a
 * fresh view model, which builds and shows its own window, and the plugin keeps no reference to
 * those view models.
 */
using System.Windows;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.User.ChangePassword
{
    [System.ComponentModel.Composition.Export(typeof(IPlugin))]
    public class UserChangePasswordPlugin : IPlugin
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IPermissionService _permissionService;
        private readonly IPluginExecutor _pluginExecutor;

        [System.ComponentModel.Composition.ImportingConstructor]
        public UserChangePasswordPlugin(IObvilixClientFactory clientFactory, IPermissionService permissionService, IPluginExecutor pluginExecutor)
        {
            _clientFactory = clientFactory;
            _permissionService = permissionService;
            _pluginExecutor = pluginExecutor;
        }

        public System.Guid Id => System.Guid.Parse("0be13869-df9c-4bd7-b383-38c6758e24c1");

        public string DisplayName => "Change Password";

        public Task<bool> UserHasPermission()
        {
            return _permissionService.UserHasPermission("ActiveDirectory", "ResetPassword");
        }

        public Task Execute(InputParameters parameters)
        {
            // The confirmation appears only when more than one user is selected. Answering No
            // shuts the executor down and completes without creating any view model.
            if (parameters.Parameters.Count > 1)
            {
                if (MessageBox.Show("Are you sure you want to run this command on " + parameters.Parameters.Count.ToString() + " users?", "Are you sure?", MessageBoxButton.YesNo) == MessageBoxResult.No)
                {
                    _pluginExecutor.Shutdown();
                    return Task.FromResult(true);
                }
            }

            foreach (var parameter in parameters.Parameters)
            {
                var viewModel = new User_ChangePassword_ViewModel();
                // ResourceID is read by indexer, with no fallback for a missing key, unlike the
                // TryGetValue lookup in the security-groups plugin.
                var user = Tools.UserTools.GetUser(parameter["ResourceID"].ToString(), parameters.SiteCode, parameters.SiteServer);
                // UserChangePassword returns once its window is shown, so the loop opens every
                // window without waiting for any password change.
                viewModel.UserChangePassword(user.Username, user.Domain, _clientFactory);
            }

            return Task.FromResult(true);
        }
    }
}

/*
 * Exports a console plugin through MEF that opens a security-group window for each selected user.
 * The composition container supplies the client factory, permission service and executor through
 * the importing constructor. UserHasPermission returns true only when the permission service
 * grants both the group-membership action and the primary-group action. Execute asks the operator
 * to confirm when more than one user is selected. It then turns each selection's ResourceID into a
 * username and domain, and hands these, with the factory and permission service, to a new view
 * model bound to its own window.
 */
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.ConsoleExtension.Plugin.ADSecurityGroups;


namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.User.ADSecurityGroups
{
    [System.ComponentModel.Composition.Export(typeof(IPlugin))]
    public class ADSecurityGroupsPlugin : IPlugin
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IPermissionService _permissionService;
        private readonly IPluginExecutor _pluginExecutor;

        [System.ComponentModel.Composition.ImportingConstructor]
        public ADSecurityGroupsPlugin(IObvilixClientFactory clientFactory, IPermissionService permissionService, IPluginExecutor pluginExecutor)
        {
            _clientFactory = clientFactory;
            _permissionService = permissionService;
            _pluginExecutor = pluginExecutor;
        }

        public System.Guid Id => System.Guid.Parse("4cafac99-eb44-4895-8374-8bdec2396cef");

        public string DisplayName => "Security Groups";

        public async Task<bool> UserHasPermission()
        {
            // The two checks are awaited one after the other, and the result is true only when
            // both pass, so a user with just one of the two rights gets false.
            bool fromGroup = await _permissionService.UserHasPermission("ActiveDirectory", "GetAccountGroupMembership");
            bool fromPrimaryGroup = await _permissionService.UserHasPermission("ActiveDirectory", "GetPrimaryGroupForAccount");
            return fromGroup && fromPrimaryGroup;
        }

        public Task Execute(InputParameters parameters)
        {
            // A single selection skips the prompt. With three users selected, the Yes/No box names
            // 3, and No shuts the executor down and returns before any window opens.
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
                var view = new ADSecurityGroups_View();
                // A selection with no ResourceID entry is passed to GetUser as an empty string
                // rather than failing at this lookup.
                var user = Tools.UserTools.GetUser(parameter.TryGetValue("ResourceID", out var resourceID) ? resourceID.ToString() : string.Empty, parameters.SiteCode, parameters.SiteServer);
                view.DataContext = new ADSecurityGroups_ViewModel(user.Username, user.Domain, _clientFactory, _permissionService);
                view.Show();
            }

            return Task.FromResult(true);
        }
    }
}

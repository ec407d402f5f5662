/*
 * Offers a "Change Security Scopes" action that is allowed only when the user holds four
 * ConfigMgrServer permissions. When it runs, it opens a Security_Scopes window bound to a new view
 * model for the chosen site server and site code. The constructor keeps the injected client
 * factory and logger so that Execute can pass them to each new view model.
 */
using System;
using System.Threading.Tasks;
using Obvilix.Core.DataStructures;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Services;
using Microsoft.Extensions.Logging;

namespace Obvilix.RightClickTools.Plugin.SecurityScopes
{
    public class SecurityScopesPlugin : IPlugin
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IPermissionService _permissionService;
        /// <summary>
        /// The logger is typed for the view model and is only handed on to it.
        /// </summary>
        private readonly ILogger<Security_Scopes_ViewModel> _logger;

        public SecurityScopesPlugin(IObvilixClientFactory clientFactory, IPermissionService permissionService, ILogger<Security_Scopes_ViewModel> logger)
        {
            _clientFactory = clientFactory;
            _permissionService = permissionService;
            _logger = logger;
        }

        public string Id => "47d730cf-1894-4186-aaf3-ca9d2985429d";
        public string DisplayName => "Change Security Scopes";

        public async Task<bool> UserHasPermission()
        {
            // services needed
            bool GetSecurityScopes = await _permissionService.UserHasPermission("ConfigMgrServer", "GetSecurityScopes");
            // Each check is awaited in turn, so all four queries run one after another.
            bool AddItemToScope = await _permissionService.UserHasPermission("ConfigMgrServer", "AddItemToScope");
            bool RemoveItemfromSecurityScope = await _permissionService.UserHasPermission("ConfigMgrServer", "RemoveItemfromSecurityScope");
            bool GetScopeMemberships = await _permissionService.UserHasPermission("ConfigMgrServer", "GetScopeMemberships");

            // The result is true only when all four permissions are granted.
            return (GetSecurityScopes & AddItemToScope & RemoveItemfromSecurityScope & GetScopeMemberships);
        }

        public Task Execute(InputParameters parameters)
        {
            // create viewmodel
            var viewModel = new Security_Scopes_ViewModel(
                _clientFactory,
                parameters.SiteServer,
                parameters.SiteCode,
                _logger);
            
            // create window
            var view = new Security_Scopes();

            // set viewmodel to datacontext
            view.DataContext = viewModel;

            // show window. Using ShowDialog will halt the app until the window is closed
            view.Show();

            // Show returns at once, so Start runs while the window is already visible.
            viewModel.Start();

            // Execute completes without waiting for the window to close.
            return Task.CompletedTask;
        }
    }
}

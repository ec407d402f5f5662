/*
 * Exports a console plugin that collects every selected user and opens a single email addressed to
 * all of them. Whether the plugin is available depends on the LocalActions EmailUser permission.
 * Execute confirms with the operator and turns each selection into a user record. It hands the
 * whole list to one view model, which looks up the addresses on a background thread.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.User.EmailUser
{
    [System.ComponentModel.Composition.Export(typeof(IPlugin))]
    public class EmailUserPlugin : IPlugin
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IPermissionService _permissionService;
        private readonly IPluginExecutor _pluginExecutor;

        [System.ComponentModel.Composition.ImportingConstructor]
        public EmailUserPlugin(IObvilixClientFactory clientFactory, IPermissionService permissionService, IPluginExecutor pluginExecutor)
        {
            _clientFactory = clientFactory;
            _permissionService = permissionService;
            _pluginExecutor = pluginExecutor;
        }

        public string DisplayName => "Email User";

        public System.Guid Id => System.Guid.Parse("363aab88-b74a-4a50-8612-3b29e950a6eb");

        public Task Execute(InputParameters parameters)
        {
            // Unlike the other user plugins, this prompt appears even for a single selection. No
            // shuts the executor down and returns a completed task.
            if (MessageBox.Show("Are you sure you want to send an email to " + parameters.Parameters.Count.ToString() + " users?", "Are you sure?", MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                _pluginExecutor.Shutdown();
                return Task.CompletedTask;
            }

            List<ActionScripts.User.User> users = new List<ActionScripts.User.User>();
            foreach (var parameter in parameters.Parameters)
            {
                // This GetUser overload takes the whole selection rather than its ResourceID plus
                // site code and server.
                var user = Tools.UserTools.GetUser(parameter);
                users.Add(user);
            }

            var viewModel = new EmailUserViewModel();
            // RunAction starts a background thread and returns at once, so Execute completes
            // before any lookup or mail client starts.
            viewModel.RunAction(users, _clientFactory);
            return Task.CompletedTask;
        }

        public Task<bool> UserHasPermission()
        {
            return _permissionService.UserHasPermission("LocalActions", "EmailUser");
        }
    }
}

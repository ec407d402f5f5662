using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.User.UnlockAccount
{
    public class UnlockAccountPlugin : IPlugin
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IPermissionService _permissionService;
        private readonly IPluginExecutor _pluginExecutor;

        public UnlockAccountPlugin(IObvilixClientFactory clientFactory, IPermissionService permissionService, IPluginExecutor pluginExecutor)
        {
            _clientFactory = clientFactory;
            _permissionService = permissionService;
            _pluginExecutor = pluginExecutor;
        }

        public System.Guid Id => System.Guid.Parse("b470760f-e618-4d9a-9a95-f43d9ec5cc93");

        public string DisplayName => "Unlock Account";

        public Task<bool> UserHasPermission()
        {
            return _permissionService.UserHasPermission("ActiveDirectory", "UnlockAccount");
        }

        public async Task Execute(InputParameters parameters)
        {
            if (MessageBox.Show("Are you sure you want to unlock " + parameters.Parameters.Count.ToString() + " user account(s)?", "Are you sure?", MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                _pluginExecutor.Shutdown();
                return;
            }

            var args = new List<Dictionary<string, object>>();
            foreach (var parameter in parameters.Parameters)
            {
                var user = Tools.UserTools.GetUser(parameter["ResourceID"].ToString(), parameters.SiteCode, parameters.SiteServer);
                args.Add(new Dictionary<string, object>
                {
                    ["SamAccountName"] = user.Username,
                    ["Domain"] = user.Domain
                });
            }

            var unlocked = new List<string>();
            var failed = new List<string>();
            try
            {
                var results = await _clientFactory.CreateClient().RunAction("ActiveDirectory", "UnlockAccount", args);
                foreach (var envelope in results)
                {
                    var name = envelope.InputParameters["SamAccountName"]?.ToString();
                    if (envelope.Result.IsSuccessful)
                        unlocked.Add(name);
                    else
                        failed.Add(name + ": " + envelope.Result.ErrorMessage);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                _pluginExecutor.Shutdown();
                return;
            }

            if (unlocked.Count > 0)
                MessageBox.Show("Successfully unlocked " + string.Join(", ", unlocked), "Success", MessageBoxButton.OK, MessageBoxImage.Information);
            if (failed.Count > 0)
                MessageBox.Show("Could not unlock the following users:\n" + string.Join("\n", failed), "Error", MessageBoxButton.OK, MessageBoxImage.Error);

            _pluginExecutor.Shutdown();
        }
    }
}

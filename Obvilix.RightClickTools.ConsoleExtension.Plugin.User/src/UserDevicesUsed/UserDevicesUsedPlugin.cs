using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.User.UserDevicesUsed
{
    /// <summary>
    /// Shows the devices each selected user has used (ConfigMgrServer.GetUserDevices), primary devices first.
    /// </summary>
    public class UserDevicesUsedPlugin : IPlugin
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IPermissionService _permissionService;
        private readonly IPluginExecutor _pluginExecutor;

        public UserDevicesUsedPlugin(IObvilixClientFactory clientFactory, IPermissionService permissionService, IPluginExecutor pluginExecutor)
        {
            _clientFactory = clientFactory;
            _permissionService = permissionService;
            _pluginExecutor = pluginExecutor;
        }

        public System.Guid Id => System.Guid.Parse("df581ea1-affd-4080-a8f7-2368789ccb48");

        public string DisplayName => "User Devices Used";

        public Task<bool> UserHasPermission()
        {
            return _permissionService.UserHasPermission("ConfigMgrServer", "GetUserDevices");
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

            var args = new List<Dictionary<string, object>>();
            foreach (var parameter in parameters.Parameters)
            {
                args.Add(new Dictionary<string, object>
                {
                    ["SmsProvider"] = parameters.SiteServer,
                    ["SiteCode"] = parameters.SiteCode,
                    ["ResourceID"] = parameter["ResourceID"]?.ToString()
                });
            }

            IEnumerable<SystemConsoleUser> devices;
            var errors = new List<string>();
            try
            {
                devices = await _clientFactory.CreateClient().RunActionWithMultipleResults<SystemConsoleUser>("ConfigMgrServer", "GetUserDevices", args,
                    errorAction: failure => errors.Add(failure.ErrorMessage));
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                _pluginExecutor.Shutdown();
                return;
            }

            if (errors.Count > 0)
                MessageBox.Show(string.Join("\n", errors), "Error", MessageBoxButton.OK, MessageBoxImage.Error);

            var window = new UserDevicesUsedWindow
            {
                DataContext = devices
                    .OrderBy(d => d.UserName)
                    .ThenByDescending(d => d.PrimaryDevice)
                    .ThenByDescending(d => d.DateLastUsed)
                    .ToList()
            };
            window.Show();
        }
    }
}

using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.User.OpenServiceNowUser
{
    /// <summary>
    /// Opens each selected user's record in the ServiceNow instance set on the Service Now configure page
    /// (setting ServiceNow.ServiceNowInstanceURL).
    /// </summary>
    public class OpenServiceNowUserPlugin : IPlugin
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IPermissionService _permissionService;
        private readonly IPluginExecutor _pluginExecutor;

        public OpenServiceNowUserPlugin(IObvilixClientFactory clientFactory, IPermissionService permissionService, IPluginExecutor pluginExecutor)
        {
            _clientFactory = clientFactory;
            _permissionService = permissionService;
            _pluginExecutor = pluginExecutor;
        }

        public System.Guid Id => System.Guid.Parse("43c491b1-3a57-474c-a652-b0b09ec81089");

        public string DisplayName => "Open ServiceNow";

        public Task<bool> UserHasPermission()
        {
            return _permissionService.UserHasPermission("ServiceNow", "OpenUserInServiceNow");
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

            var settings = await _clientFactory.CreateClient().GetAllSettings();
            var instanceUrl = settings.LastOrDefault(s => s.Plugin == "ServiceNow" && s.Name == "ServiceNowInstanceURL")?.Value;

            if (!Uri.TryCreate(instanceUrl, UriKind.Absolute, out var instance))
            {
                MessageBox.Show("No ServiceNow instance URL is set. Set it in Configure Obvilix > Service Now.", "ServiceNow", MessageBoxButton.OK, MessageBoxImage.Information);
                _pluginExecutor.Shutdown();
                return;
            }

            foreach (var parameter in parameters.Parameters)
            {
                var user = Tools.UserTools.GetUser(parameter);
                Process.Start(new Uri(instance, "sys_user_list.do?sysparm_query=user_name=" + Uri.EscapeDataString(user.Username ?? string.Empty)).ToString());
            }

            _pluginExecutor.Shutdown();
        }
    }
}

/*
 * Console plugin that opens a security groups window for each selected device. UserHasPermission
 * gates it on the two read actions, and the view model checks add and remove permissions
 * separately. For every input row, Execute looks up the device's ResourceID in Configuration
 * Manager. It then builds the view model from the device's name and full domain name. Running on
 * more than one device needs a confirmation first.
 */
using System;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using System.Threading.Tasks;
using System.Windows;
using MelvoTro.root.sms.site;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.ADSecurityGroups
{
    public class DeviceAdSecurityGroups : Core.ConsoleExtension.Plugin.IPlugin
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IPermissionService _permissionService;
        private readonly IPluginExecutor _pluginExecutor;


        public DeviceAdSecurityGroups(IObvilixClientFactory clientFactory, IPermissionService permissionService, IPluginExecutor pluginExecutor)
        {
            _clientFactory = clientFactory;
            _permissionService = permissionService;
            _pluginExecutor = pluginExecutor;
        }

        public string DisplayName => "AD Security Groups";

        public Guid Id => Guid.Parse("6ea12fc8-f68b-449e-8256-6ae64de2a0f4"); // Static ID for this plugin

        /// <summary>
        /// The &amp;= chain returns true only if both read permissions are granted.
        /// </summary>
        public async Task<bool> UserHasPermission()
        {
            bool hasPermissions = true;

            hasPermissions &= await _permissionService.UserHasPermission("ActiveDirectory", "GetPrimaryGroupForAccount");
            hasPermissions &= await _permissionService.UserHasPermission("ActiveDirectory", "GetAccountGroupMembership");

            return hasPermissions;
        }

        public async Task Execute(InputParameters parameters)
        {
            // Only a run on more than one device asks for confirmation; declining shuts down the
            // executor and opens no window.
            if (parameters.Parameters.Count > 1)
            {
                var result = MessageBox.Show("Are you sure you want to run this command on " + parameters.Parameters.Count.ToString() + " computers?", "Are you sure?", MessageBoxButton.YesNo);
                if (result == MessageBoxResult.No)
                {
                    _pluginExecutor.Shutdown();
                    return;
                }
            }

            foreach (var inputParameter in parameters.Parameters)
            {
                try
                {
                    string resourceId = inputParameter["ResourceID"].ToString();
                    // Backslashes are escaped before single quotes so the added escapes are not
                    // doubled, letting the ID sit inside the quoted WQL value; e.g. a'b becomes
                    // a\'b.
                    string escapedResourceId = resourceId.Replace("\\", "\\\\").Replace("'", "\\'");
                    var wmiResults = SMS_R_System.GetInstances(parameters.SiteCode, parameters.SiteServer, "ResourceID='" + escapedResourceId + "'", 20);
                    ADSecurityGroups_View securityGroupsWindow = new ADSecurityGroups_View();
                    // Only the first returned row is used; its Name becomes the account and its
                    // FullDomainName the domain.
                    securityGroupsWindow.DataContext = new ADSecurityGroups_ViewModel(wmiResults[0].Name, wmiResults[0].FullDomainName, _clientFactory, _permissionService);
                    securityGroupsWindow.Show();

                }
                catch (Exception ex)
                {
                    // An error on any device, including an empty lookup result, shows this message
                    // and ends the loop, so later devices get no window.
                    System.Windows.MessageBox.Show("Unable to parse the device's necessary parameters. Check that the device exists in Configuration Manager: " + ex.Message, "Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                    return;
                }
            }


        }
    }
}

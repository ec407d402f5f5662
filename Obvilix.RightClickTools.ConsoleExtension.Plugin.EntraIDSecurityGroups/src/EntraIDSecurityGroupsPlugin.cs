/*
 * Runs as a console plugin on a set of selected computers and opens one Entra ID security groups
 * window for each computer paired with each Entra ID service connection. Execute asks for
 * confirmation when more than one computer is selected. It then fetches the service connections
 * through the client and keeps only the successful results. Each window's view model gets the
 * short computer name, the connection's client and tenant IDs, and the shared factory and
 * services. UserHasPermission requires both Microsoft Graph actions that the window relies on.
 */
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.Plugins.Base.Dto;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.EntraIDSecurityGroups
{
    public class EntraIDSecurityGroupsPlugin : IPlugin
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IPermissionService _permissionService;
        private readonly IPluginExecutor _pluginExecutor;
        private readonly IPluginServiceProvider _serviceProvider;

        public EntraIDSecurityGroupsPlugin(
            IObvilixClientFactory clientFactory,
            IPermissionService permissionService,
            IPluginExecutor pluginExecutor,
            IPluginServiceProvider serviceProvider)
        {
            _clientFactory = clientFactory;
            _permissionService = permissionService;
            _pluginExecutor = pluginExecutor;
            _serviceProvider = serviceProvider;
        }

        string IPlugin.DisplayName => "Entra ID Security Groups";
        /// <summary>
        /// The GUID is parsed again on every read of Id, so each read returns the same fixed value.
        /// </summary>
        public Guid Id => Guid.Parse("b7e2e2b7-2e6a-4e2a-9b7a-1c2e3d4f5a6b");

        public async Task Execute(InputParameters parameters)
        {
            // A single selection, or none, skips the prompt.
            if (parameters.Parameters.Count > 1)
            {
                MessageBoxResult result = MessageBox.Show("Are you sure you want to run this command on " + parameters.Parameters.Count.ToString() + " computers?", "Are you sure?", MessageBoxButton.YesNo);
                if (result == MessageBoxResult.No)
                {
                    _pluginExecutor.Shutdown();
                    return;
                }
            }

            // The typed null picks the RunAction overload that takes a list of dictionaries.
            var azureActiveDirectoryServiceConnections = await _clientFactory.CreateClient().RunAction("Administration", "ListAzureActiveDirectoryServiceConnections", (List<Dictionary<string, object>>)null, null, null);
            List<AzureActiveDirectoryServiceConnectionDto> azureActiveDirectoryServiceConnectionDtos = new List<AzureActiveDirectoryServiceConnectionDto>();
            // Failed results and results of any other type are dropped silently; with no usable
            // connections the nested loop opens no window.
            foreach (var serviceConnection in azureActiveDirectoryServiceConnections)
            {
                if (serviceConnection.Result.IsSuccessful)
                {
                    if (serviceConnection.Result.Result is AzureActiveDirectoryServiceConnectionDto azureActiveDirectoryServiceConnectionDto)
                    {
                        azureActiveDirectoryServiceConnectionDtos.Add(azureActiveDirectoryServiceConnectionDto);
                    }
                }
            }
            
            foreach (IDictionary<string, object> item in parameters.Parameters)
            {
                // Windows multiply: 3 computers and 2 connections open 6 windows, each paired with
                // one connection.
                foreach (var connection in azureActiveDirectoryServiceConnectionDtos)
                {
                    try
                    {
                        // The name is cut at the first dot, so "PC01.corp.local" becomes "PC01". A
                        // null value gives a null name rather than an exception.
                        string computerName = item["ComputerName"]?.ToString().Split('.')[0];
                        string clientId = connection.ClientID;
                        string tenantId = connection.TenantID;

                        EntraIDSecurityGroups_View window = new EntraIDSecurityGroups_View();
                        window.DataContext = new EntraIDSecurityGroups_ViewModel(
                            computerName,
                            clientId,
                            tenantId,
                            _clientFactory,
                            _permissionService,
                            _serviceProvider);

                        window.Show();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show($"Unable to parse the device's necessary parameters. Check that the device exists in Configuration Manager: {ex.Message}",
                            "Error",
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);
                        // The first failure ends Execute entirely, skipping all remaining
                        // computers and connections, while windows already shown stay open.
                        return;
                    }
                }
            }
        }

        public async Task<bool> UserHasPermission()
        {
            // The checks run one after the other, and both always run.
            bool canGetEntraDevice = await _permissionService.UserHasPermission(
                "MicrosoftGraph",
                "GetEntraDevice");

            bool canAddToEntraGroup = await _permissionService.UserHasPermission(
                "MicrosoftGraph",
                "AddToEntraGroup");

            return canGetEntraDevice && canAddToEntraGroup;
        }
    }
}

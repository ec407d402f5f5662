using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.Plugins.Base.Dto;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common
{
    /// <summary>
    /// A console tool that works on the selected devices in Intune/Autopilot through the MicrosoftGraph plug-in, once
    /// for every Entra ID (Azure AD) service connection set up on the Obvilix server (as Entra ID Security Groups does),
    /// and reports per device what it did.
    /// </summary>
    public abstract class GraphDeviceTool : MultiDeviceBasePlugin
    {
        protected const string GraphPlugin = "MicrosoftGraph";

        private readonly IPluginExecutor _pluginExecutor;

        protected GraphDeviceTool(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IPluginExecutor pluginExecutor)
            : base(serviceProvider, deviceUtilities)
        {
            _pluginExecutor = pluginExecutor;
        }

        /// <summary>MicrosoftGraph action that gates the tool.</summary>
        protected abstract string ActionName { get; }

        /// <summary>Asks what is needed before the run (confirmation, group tag); false cancels.</summary>
        protected abstract bool Confirm(IList<ConfigMgrObject> computers);

        /// <summary>Runs the tool for one device with one connection; returns what was done.</summary>
        protected abstract Task<string> Run(IObvilixClient client, ConfigMgrObject computer, AzureActiveDirectoryServiceConnectionDto connection, string siteCode, string siteServer);

        /// <summary>Reads what the tool needs about all devices at once before the per-device runs.</summary>
        protected virtual Task Prepare(IObvilixClient client, IList<ConfigMgrObject> computers, string siteCode, string siteServer) => Task.CompletedTask;

        public override Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            return Execute(new List<ConfigMgrObject> { computer }, siteCode, siteServer, computer.Name);
        }

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            if (!Confirm(computers))
            {
                _pluginExecutor.Shutdown();
                return;
            }

            var client = _serviceProvider.ClientFactory.CreateClient();
            var report = new StringBuilder();
            try
            {
                var connections = await GetConnections(client);
                if (connections.Count == 0)
                {
                    MessageBox.Show("No Entra ID service connection is set up on the Obvilix server.", DisplayName, MessageBoxButton.OK, MessageBoxImage.Information);
                    _pluginExecutor.Shutdown();
                    return;
                }

                await Prepare(client, computers, siteCode, siteServer);

                foreach (var computer in computers)
                {
                    foreach (var connection in connections)
                    {
                        try
                        {
                            report.AppendLine($"{computer.Name}: {await Run(client, computer, connection, siteCode, siteServer)}");
                        }
                        catch (Exception e)
                        {
                            _logger.LogError(e, "Execute()");
                            report.AppendLine($"{computer.Name}: Error: {e.Message}");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Execute()");
                report.AppendLine("Error: " + e.Message);
            }

            MessageBox.Show(report.ToString(), DisplayName + " - " + description, MessageBoxButton.OK, MessageBoxImage.Information);
            _pluginExecutor.Shutdown();
        }

        public override async Task<bool> UserHasPermission() => await _serviceProvider.PermissionService.UserHasPermission(GraphPlugin, ActionName);

        private static async Task<List<AzureActiveDirectoryServiceConnectionDto>> GetConnections(IObvilixClient client)
        {
            var results = await client.RunAction("Administration", "ListAzureActiveDirectoryServiceConnections");
            return results.Where(r => r?.Result != null && r.Result.IsSuccessful)
                .Select(r => r.Result.Result)
                .OfType<AzureActiveDirectoryServiceConnectionDto>()
                .ToList();
        }

        protected static Dictionary<string, object> ConnectionParameters(AzureActiveDirectoryServiceConnectionDto connection)
        {
            return new Dictionary<string, object>
            {
                { "ClientId", connection.ClientID },
                { "TenantId", connection.TenantID }
            };
        }
    }
}

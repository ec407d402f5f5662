using Microsoft.Extensions.Logging;
using Microsoft.Identity.Client;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.Plugins.Base.Dto;
using Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Plugin.Device.Security.EntraIDBitlockerKeys
{
    /// <summary>
    /// Entra ID BitLocker Recovery Keys: for every Entra ID service connection, signs the console user in to the
    /// tenant and lists the recovery keys Microsoft Graph holds for the selected devices.
    /// </summary>
    public class DeviceEntraIDBitlockerRecoveryKeysViewModel : ObservableObject
    {
        private static readonly string[] GraphScopes = { "https://graph.microsoft.com/.default" };

        private readonly IPluginServiceProvider _serviceProvider;
        private readonly IList<ConfigMgrObject> _computers;
        private readonly IObvilixClientFactory _clientFactory;
        private readonly string _siteServer;
        private readonly string _siteCode;
        private readonly ILogger<DeviceEntraIDBitlockerRecoveryKeysViewModel> _logger;
        private string _status;

        public DeviceEntraIDBitlockerRecoveryKeysViewModel(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, IObvilixClientFactory clientFactory,
            string siteServer, string siteCode, ILogger<DeviceEntraIDBitlockerRecoveryKeysViewModel> logger)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;
            _clientFactory = clientFactory;
            _siteServer = siteServer;
            _siteCode = siteCode;
            _logger = logger;

            _ = Load();
        }

        public ObservableCollection<RecoveryKeys> Items { get; } = new ObservableCollection<RecoveryKeys>();

        public string Status { get => _status; set => SetProperty(ref _status, value); }

        private async Task Load()
        {
            Status = "Searching Entra ID for BitLocker recovery keys...";
            try
            {
                var client = _clientFactory.CreateClient();
                var connections = (await client.RunAction("Administration", "ListAzureActiveDirectoryServiceConnections", (List<Dictionary<string, object>>)null, null, null))
                    .Where(e => e?.Result != null && e.Result.IsSuccessful)
                    .Select(e => e.Result.Result)
                    .OfType<AzureActiveDirectoryServiceConnectionDto>()
                    .ToList();

                if (connections.Count == 0)
                {
                    Status = "No Entra ID service connection is configured.";
                    return;
                }

                foreach (var connection in connections)
                {
                    string token = await GetToken(connection.ClientID, connection.TenantID);
                    foreach (var computer in _computers)
                    {
                        await LoadComputer(client, token, computer.Name?.Split('.')[0]);
                    }
                }

                Status = Items.Count(i => i.Error == null) + " recovery key(s) found.";
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Failed to read BitLocker recovery keys from Entra ID");
                Status = ex.Message;
            }
        }

        private static async Task<string> GetToken(string clientId, string tenantId)
        {
            var application = PublicClientApplicationBuilder.Create(clientId)
                .WithTenantId(tenantId)
                .WithDefaultRedirectUri()
                .Build();

            AuthenticationResult result = await Application.Current.Dispatcher.Invoke(() =>
                application.AcquireTokenInteractive(GraphScopes).ExecuteAsync());
            return result.AccessToken;
        }

        private async Task LoadComputer(Obvilix.Core.ConsoleExtension.Client.IObvilixClient client, string token, string computerName)
        {
            var devices = await client.RunAction("MicrosoftGraph", Actions.GetDevicesWithBitlockerKeys, new List<Dictionary<string, object>>
            {
                new Dictionary<string, object> { { Parameters.MicrosoftGraphAccessToken, token }, { "ComputerName", computerName } }
            });

            foreach (var deviceEnvelope in devices.Where(e => e?.Result != null))
            {
                if (!deviceEnvelope.Result.IsSuccessful)
                {
                    Add(new RecoveryKeys { MachineName = computerName, Error = deviceEnvelope.Result.ErrorMessage });
                    continue;
                }

                if (!(deviceEnvelope.Result.Result is MeIdDeviceWithBitLocker device))
                {
                    continue;
                }

                var keyIds = await client.RunAction("MicrosoftGraph", Actions.GetBitlockerKeyIDsForDevice, new List<Dictionary<string, object>>
                {
                    new Dictionary<string, object> { { Parameters.MicrosoftGraphAccessToken, token }, { Parameters.DeviceId, device.AADDeviceID }, { "ComputerName", computerName } }
                });

                foreach (var keyIdEnvelope in keyIds.Where(e => e?.Result != null))
                {
                    if (!keyIdEnvelope.Result.IsSuccessful)
                    {
                        Add(new RecoveryKeys { MachineName = computerName, MachineId = device.AADDeviceID, Error = keyIdEnvelope.Result.ErrorMessage });
                        continue;
                    }

                    if (!(keyIdEnvelope.Result.Result is BitlockerKeyID keyId))
                    {
                        continue;
                    }

                    var row = new RecoveryKeys
                    {
                        MachineName = computerName,
                        MachineId = device.AADDeviceID,
                        RecoveryKeyId = keyId.KeyId,
                        CreatedDateTime = keyId.CreatedDateTime
                    };

                    var keys = await client.RunAction("MicrosoftGraph", Actions.GetBitlockerRecoveryKey, new List<Dictionary<string, object>>
                    {
                        new Dictionary<string, object> { { Parameters.MicrosoftGraphAccessToken, token }, { Parameters.KeyId, keyId.KeyId }, { "ComputerName", computerName } }
                    });
                    var keyEnvelope = keys.FirstOrDefault(e => e?.Result != null);
                    if (keyEnvelope?.Result.IsSuccessful == true)
                    {
                        row.RecoveryKey = (keyEnvelope.Result.Result as BitlockerKey)?.Key;
                    }
                    else
                    {
                        row.Error = keyEnvelope?.Result.ErrorMessage;
                    }

                    Add(row);
                }
            }
        }

        private void Add(RecoveryKeys row)
        {
            Application.Current.Dispatcher.Invoke(() => Items.Add(row));
        }
    }
}

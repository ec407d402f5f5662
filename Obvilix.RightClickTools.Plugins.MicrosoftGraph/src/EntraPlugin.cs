using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Graph;
using Microsoft.Graph.Models;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions;

namespace Obvilix.RightClickTools.Plugins.MicrosoftGraph;

/// <summary>
/// Entra ID devices and groups, and Windows LAPS passwords backed up to Entra ID.
/// A device is named by its Entra device ID (the deviceId property, as ConfigMgr and the BitLocker keys know it).
/// </summary>
public class EntraPlugin : IEntraPlugin, IObvilixServerPluginInterface
{
    private readonly IGraphServiceClientProvider _graphServiceClientProvider;
    private readonly ILogger<EntraPlugin> _logger;

    public EntraPlugin(ILogger<EntraPlugin> logger, IGraphServiceClientProvider graphServiceClientProvider)
    {
        _logger = logger;
        _graphServiceClientProvider = graphServiceClientProvider;
    }

    public async IAsyncEnumerable<EntraGroup> GetDeviceGroupMembershipsAsync(string clientId, string tenantId, string deviceId)
    {
        var graphClient = await _graphServiceClientProvider.GetGraphServiceClientAsync(clientId, tenantId);
        var device = await FindDeviceAsync(graphClient, deviceId);

        var page = await graphClient.Devices[device.Id].TransitiveMemberOf.GraphGroup.GetAsync();
        while (page?.Value != null)
        {
            foreach (var group in page.Value)
            {
                yield return ToEntraGroup(group);
            }

            if (string.IsNullOrEmpty(page.OdataNextLink))
            {
                break;
            }

            page = await graphClient.Devices[device.Id].TransitiveMemberOf.GraphGroup.WithUrl(page.OdataNextLink).GetAsync();
        }
    }

    public async IAsyncEnumerable<EntraGroup> GetEntraGroupsAsync(string clientId, string tenantId, string searchTerm = null)
    {
        var graphClient = await _graphServiceClientProvider.GetGraphServiceClientAsync(clientId, tenantId);

        var page = await graphClient.Groups.GetAsync(config =>
        {
            if (!string.IsNullOrWhiteSpace(searchTerm))
            {
                config.QueryParameters.Filter = $"startswith(displayName,'{Escape(searchTerm)}')";
            }
        });
        while (page?.Value != null)
        {
            foreach (var group in page.Value)
            {
                yield return ToEntraGroup(group);
            }

            if (string.IsNullOrEmpty(page.OdataNextLink))
            {
                break;
            }

            page = await graphClient.Groups.WithUrl(page.OdataNextLink).GetAsync();
        }
    }

    public async IAsyncEnumerable<EntraDevice> GetEntraDeviceAsync(string clientId, string tenantId, string searchTerm)
    {
        var graphClient = await _graphServiceClientProvider.GetGraphServiceClientAsync(clientId, tenantId);

        var page = await graphClient.Devices.GetAsync(config =>
        {
            config.QueryParameters.Filter = $"startswith(displayName,'{Escape(searchTerm)}')";
        });
        while (page?.Value != null)
        {
            foreach (var device in page.Value)
            {
                yield return new EntraDevice
                {
                    Id = device.Id,
                    DeviceId = device.DeviceId,
                    DisplayName = device.DisplayName,
                    AccountEnabled = device.AccountEnabled,
                    DeviceOwnership = device.DeviceOwnership,
                    EnrollmentType = device.EnrollmentType,
                    IsCompliant = device.IsCompliant,
                    IsManaged = device.IsManaged,
                    Model = device.Model,
                    OperatingSystem = device.OperatingSystem,
                    OperatingSystemVersion = device.OperatingSystemVersion,
                    RegistrationDateTime = device.RegistrationDateTime,
                    TrustType = device.TrustType,
                };
            }

            if (string.IsNullOrEmpty(page.OdataNextLink))
            {
                break;
            }

            page = await graphClient.Devices.WithUrl(page.OdataNextLink).GetAsync();
        }
    }

    public async Task AddToEntraGroupAsync(string clientId, string tenantId, string entraGroupId, string deviceId)
    {
        var graphClient = await _graphServiceClientProvider.GetGraphServiceClientAsync(clientId, tenantId);
        var device = await FindDeviceAsync(graphClient, deviceId);

        _logger.LogDebug("Adding device [{DeviceId}] to Entra group [{GroupId}]", deviceId, entraGroupId);
        await graphClient.Groups[entraGroupId].Members.Ref.PostAsync(new ReferenceCreate
        {
            OdataId = $"https://graph.microsoft.com/v1.0/directoryObjects/{device.Id}",
        });
    }

    public async Task RemoveFromEntraGroupAsync(string clientId, string tenantId, string entraGroupId, string deviceId)
    {
        var graphClient = await _graphServiceClientProvider.GetGraphServiceClientAsync(clientId, tenantId);
        var device = await FindDeviceAsync(graphClient, deviceId);

        _logger.LogDebug("Removing device [{DeviceId}] from Entra group [{GroupId}]", deviceId, entraGroupId);
        await graphClient.Groups[entraGroupId].Members[device.Id].Ref.DeleteAsync();
    }

    public async Task DeleteDeviceFromEntraAsync(string clientId, string tenantId, string deviceId)
    {
        var graphClient = await _graphServiceClientProvider.GetGraphServiceClientAsync(clientId, tenantId);
        var device = await FindDeviceAsync(graphClient, deviceId);

        _logger.LogInformation("Deleting device [{DeviceId}] ({Name}) from Entra ID", deviceId, device.DisplayName);
        await graphClient.Devices[device.Id].DeleteAsync();
    }

    public async Task<List<EntraLapsInfo>> GetEntraDeviceLapsCredsAsync(string clientId, string tenantId, string deviceId)
    {
        var graphClient = await _graphServiceClientProvider.GetGraphServiceClientAsync(clientId, tenantId);

        var info = await graphClient.Directory.DeviceLocalCredentials[deviceId].GetAsync(config =>
        {
            config.QueryParameters.Select = new[] { "credentials" };
            // The LAPS API audits the caller by these two headers and refuses requests without them.
            config.Headers.Add("ocp-client-name", "Obvilix Right Click Tools");
            config.Headers.Add("ocp-client-version", typeof(EntraPlugin).Assembly.GetName().Version.ToString());
        });

        var credentials = (info?.Credentials ?? new List<DeviceLocalCredential>())
            .OrderByDescending(c => c.BackupDateTime)
            .ToList();

        return credentials.Select((credential, index) => new EntraLapsInfo
        {
            DeviceId = info.Id ?? deviceId,
            DeviceName = info.DeviceName,
            Password = credential.PasswordBase64 == null ? null : Encoding.UTF8.GetString(Convert.FromBase64String(credential.PasswordBase64)),
            UserName = credential.AccountName,
            Sid = credential.AccountSid,
            DateSet = credential.BackupDateTime,
            RefreshDate = info.RefreshDateTime,
            Current = index == 0,
        }).ToList();
    }

    private static async Task<Device> FindDeviceAsync(GraphServiceClient graphClient, string deviceId)
    {
        var devices = await graphClient.Devices.GetAsync(config =>
        {
            config.QueryParameters.Filter = $"deviceId eq '{Escape(deviceId)}'";
        });

        return devices?.Value?.FirstOrDefault()
            ?? throw new InvalidOperationException($"No Entra ID device found with device ID [{deviceId}]");
    }

    private static EntraGroup ToEntraGroup(Group group)
    {
        return new EntraGroup
        {
            Id = group.Id,
            DisplayName = group.DisplayName,
            Description = group.Description,
            MailEnabled = group.MailEnabled,
            SecurityEnabled = group.SecurityEnabled,
            GroupTypes = group.GroupTypes?.ToArray(),
            Mail = group.Mail,
            IsAssignableToRole = group.IsAssignableToRole ?? false,
            IsManagementRestricted = group.AdditionalData != null
                && group.AdditionalData.TryGetValue("isManagementRestricted", out var restricted)
                && restricted is bool isRestricted && isRestricted,
            ExpirationDateTime = group.ExpirationDateTime,
            CreatedDateTime = group.CreatedDateTime,
            Visibility = group.Visibility,
        };
    }

    internal static string Escape(string value) => value?.Replace("'", "''");
}

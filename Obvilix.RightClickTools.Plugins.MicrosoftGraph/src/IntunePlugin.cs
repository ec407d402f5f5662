using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Graph;
using Microsoft.Graph.Models;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions;

namespace Obvilix.RightClickTools.Plugins.MicrosoftGraph;

/// <summary>
/// Intune managed devices. A device is named by its Entra device ID (azureADDeviceId in Intune).
/// </summary>
public class IntunePlugin : IIntunePlugin, IObvilixServerPluginInterface
{
    private readonly IGraphServiceClientProvider _graphServiceClientProvider;
    private readonly ILogger<IntunePlugin> _logger;

    public IntunePlugin(ILogger<IntunePlugin> logger, IGraphServiceClientProvider graphServiceClientProvider)
    {
        _logger = logger;
        _graphServiceClientProvider = graphServiceClientProvider;
    }

    public async Task DeleteDeviceFromIntuneAsync(string clientId, string tenantId, string deviceId)
    {
        var graphClient = await _graphServiceClientProvider.GetGraphServiceClientAsync(clientId, tenantId);
        var device = await FindManagedDeviceAsync(graphClient, deviceId);

        _logger.LogInformation("Deleting device [{DeviceId}] ({Name}) from Intune", deviceId, device.DeviceName);
        await graphClient.DeviceManagement.ManagedDevices[device.Id].DeleteAsync();
    }

    public async IAsyncEnumerable<IntuneDevice> GetIntuneDevicesAsync(string clientId, string tenantId, string searchTerm)
    {
        var graphClient = await _graphServiceClientProvider.GetGraphServiceClientAsync(clientId, tenantId);

        var page = await graphClient.DeviceManagement.ManagedDevices.GetAsync(config =>
        {
            if (!string.IsNullOrWhiteSpace(searchTerm))
            {
                config.QueryParameters.Filter = $"startswith(deviceName,'{EntraPlugin.Escape(searchTerm)}')";
            }
        });
        while (page?.Value != null)
        {
            foreach (var device in page.Value)
            {
                yield return new IntuneDevice
                {
                    Id = device.Id,
                    DeviceName = device.DeviceName,
                    ManagedDeviceName = device.ManagedDeviceName,
                    ManagedDeviceOwnerType = device.ManagedDeviceOwnerType?.ToString(),
                    DeviceEnrollmentType = device.DeviceEnrollmentType?.ToString(),
                    AzureADDeviceId = device.AzureADDeviceId,
                    DeviceRegistrationState = device.DeviceRegistrationState?.ToString(),
                    IsEncrypted = device.IsEncrypted,
                    UserPrincipalName = device.UserPrincipalName,
                    ComplianceState = device.ComplianceState?.ToString(),
                    ManagementAgent = device.ManagementAgent?.ToString(),
                    Model = device.Model,
                    Manufacturer = device.Manufacturer,
                    OperatingSystem = device.OperatingSystem,
                    OsVersion = device.OsVersion,
                    SerialNumber = device.SerialNumber,
                    EnrolledDateTime = device.EnrolledDateTime,
                    LastSyncDateTime = device.LastSyncDateTime,
                };
            }

            if (string.IsNullOrEmpty(page.OdataNextLink))
            {
                break;
            }

            page = await graphClient.DeviceManagement.ManagedDevices.WithUrl(page.OdataNextLink).GetAsync();
        }
    }

    public async Task SyncPolicyFromIntuneAsync(string clientId, string tenantId, string deviceId)
    {
        var graphClient = await _graphServiceClientProvider.GetGraphServiceClientAsync(clientId, tenantId);
        var device = await FindManagedDeviceAsync(graphClient, deviceId);

        _logger.LogDebug("Requesting an Intune policy sync of device [{DeviceId}] ({Name})", deviceId, device.DeviceName);
        await graphClient.DeviceManagement.ManagedDevices[device.Id].SyncDevice.PostAsync();
    }

    public Task<string> CreateRemoteHelpPasscodeAsync(string graphToken, string deviceId)
    {
        // Remote Help sessions have no request in the Graph v1.0 API that the Microsoft.Graph package serves.
        throw new NotSupportedException("Creating a Remote Help passcode is not available through Microsoft Graph v1.0.");
    }

    private static async Task<ManagedDevice> FindManagedDeviceAsync(GraphServiceClient graphClient, string deviceId)
    {
        var devices = await graphClient.DeviceManagement.ManagedDevices.GetAsync(config =>
        {
            config.QueryParameters.Filter = $"azureADDeviceId eq '{EntraPlugin.Escape(deviceId)}'";
        });

        return devices?.Value?.FirstOrDefault()
            ?? throw new InvalidOperationException($"No Intune device found with Entra device ID [{deviceId}]");
    }
}

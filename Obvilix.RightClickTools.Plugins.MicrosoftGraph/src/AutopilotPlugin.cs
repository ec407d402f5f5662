/*
 * Removes, registers and retags Windows Autopilot devices through Microsoft Graph. Every call
 * first gets a Graph client for the given client and tenant IDs from the injected provider.
 * Removal and retagging use the same lookup: a contains filter on the serial number that takes the
 * first device returned and throws when none is found. Registration posts an imported identity
 * built from a Base64 hardware hash. Graph failures are logged and rethrown to the caller, while
 * bad registration input is only logged.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Graph.DeviceManagement.WindowsAutopilotDeviceIdentities.Item.UpdateDeviceProperties;
using Microsoft.Graph.Models;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions;

namespace Obvilix.RightClickTools.Plugins.MicrosoftGraph;

public class AutopilotPlugin : IAutopilotPlugin, IObvilixServerPluginInterface
{
    /// <summary>
    /// A Graph client is fetched into a local variable on every call, and this class keeps none
    /// between calls.
    /// </summary>
    private readonly IGraphServiceClientProvider _graphServiceClientProvider;
    private readonly ILogger<AutopilotPlugin> _logger;

    public AutopilotPlugin(
        ILogger<AutopilotPlugin> logger,
        IGraphServiceClientProvider graphServiceClientProvider
    )
    {
        _logger = logger;
        _graphServiceClientProvider = graphServiceClientProvider;
    }

    /// <summary>
    /// Finds the device by serial number, then deletes it by its Graph ID. The not-found exception
    /// is thrown inside the try, so the catch below also logs it as an error before it reaches the
    /// caller.
    /// </summary>
    public async Task RemoveDeviceFromAutopilotAsync(
        string clientId,
        string tenantId,
        string serialNumber
    )
    {
        _logger.LogDebug(
            "Removing device [{SerialNumber}] from Autopilot using client [{ClientId}]",
            serialNumber,
            clientId
        );

        var graphClient = await _graphServiceClientProvider.GetGraphServiceClientAsync(
            clientId,
            tenantId
        );

        try
        {
            // Get the Autopilot device by serial number
            var autopilotDevices =
                await graphClient.DeviceManagement.WindowsAutopilotDeviceIdentities.GetAsync(
                    requestConfig =>
                    {
                        // Single quotes are doubled so the value stays a valid OData string
                        // literal, e.g. AB'12 becomes AB''12. contains matches substrings, so the
                        // value 123 also matches a serial such as 91234.
                        requestConfig.QueryParameters.Filter =
                            $"contains(SerialNumber,'{serialNumber?.Replace("'", "''")}')";
                    }
                );

            // A null or empty result becomes an InvalidOperationException, which the surrounding
            // catch logs and rethrows.
            if (autopilotDevices.Value == null || !autopilotDevices.Value.Any())
            {
                _logger.LogInformation(
                    "No Autopilot device found with serial number [{SerialNumber}]",
                    serialNumber
                );
                throw new InvalidOperationException(
                    $"No Autopilot device found with serial number [{serialNumber}]"
                );
            }

            // Delete the Autopilot device
            var autopilotDevice = autopilotDevices.Value[0];
            // Only the first match is deleted. If several serials contain the value, the one
            // removed is whichever Graph returned first.
            await graphClient
                .DeviceManagement.WindowsAutopilotDeviceIdentities[autopilotDevice.Id]
                .DeleteAsync();

            _logger.LogInformation(
                "Successfully removed device [{SerialNumber}] from Autopilot",
                serialNumber
            );
        }
        catch (Exception ex)
        {
            _logger.LogError(
                ex,
                "Failed to remove device [{SerialNumber}] from Autopilot",
                serialNumber
            );
            throw;
        }
    }

    /// <summary>
    /// Unlike the other two methods, invalid input ends this call normally with only an error log,
    /// so a completed Task does not prove a device was registered.
    /// </summary>
    public async Task RegisterDeviceInAutopilotAsync(
        string clientId,
        string tenantId,
        string serialNumber,
        string hardwareHash,
        string groupTag
    )
    {
        _logger.LogDebug(
            "Registering device [{SerialNumber}] in Autopilot using client [{ClientId}]",
            serialNumber,
            clientId
        );

        // Validate and convert the hardware hash from Base64 to byte[]
        if (string.IsNullOrWhiteSpace(hardwareHash))
        {
            _logger.LogError("Error: Hardware hash is null or empty.");
            return;
        }

        // The client is requested only after the blank-hash check, so a blank hash never reaches
        // the provider.
        var graphClient = await _graphServiceClientProvider.GetGraphServiceClientAsync(
            clientId,
            tenantId
        );

        byte[] byteHardwareHash;
        try
        {
            // A FormatException from bad Base64 is caught here and not in the later try, so it is
            // logged and not rethrown.
            byteHardwareHash = Convert.FromBase64String(hardwareHash);
        }
        catch (FormatException)
        {
            _logger.LogError("Error: Hardware hash is not valid Base64.");
            return;
        }

        try
        {
            // The serial number and group tag are passed exactly as given, with no escaping or
            // null check.
            var importedWindowsAutopilotDeviceIdentity = new ImportedWindowsAutopilotDeviceIdentity
            {
                HardwareIdentifier = byteHardwareHash,
                GroupTag = groupTag,
                SerialNumber = serialNumber,
            };

            await graphClient.DeviceManagement.ImportedWindowsAutopilotDeviceIdentities.PostAsync(
                importedWindowsAutopilotDeviceIdentity
            );

            _logger.LogInformation(
                "Successfully Registered device [{SerialNumber}] in Autopilot.",
                serialNumber
            );
        }
        catch (Exception ex)
        {
            _logger.LogError(
                ex,
                "Failed to Register device [{SerialNumber}] in Autopilot.",
                serialNumber
            );
            throw;
        }
    }

    /// <summary>
    /// Uses the same serial-number lookup and first-match rule as removal, and skips the Graph
    /// write when the tag already matches.
    /// </summary>
    public async Task UpdateAutopilotDeviceGroupTagAsync(
        string clientId,
        string tenantId,
        string serialNumber,
        string groupTag
    )
    {
        _logger.LogDebug(
            "Updating Group Tag for device [{SerialNumber}] in Autopilot using client [{ClientId}]",
            serialNumber,
            clientId
        );

        var graphClient = await _graphServiceClientProvider.GetGraphServiceClientAsync(
            clientId,
            tenantId
        );

        try
        {
            // Get the Autopilot device by serial number
            var autopilotDevices =
                await graphClient.DeviceManagement.WindowsAutopilotDeviceIdentities.GetAsync(
                    requestConfig =>
                    {
                        requestConfig.QueryParameters.Filter =
                            $"contains(SerialNumber,'{serialNumber?.Replace("'", "''")}')";
                    }
                );

            if (autopilotDevices.Value == null || !autopilotDevices.Value.Any())
            {
                _logger.LogInformation(
                    "No Autopilot device found with serial number [{SerialNumber}]",
                    serialNumber
                );
                throw new InvalidOperationException(
                    $"No Autopilot device found with serial number [{serialNumber}]"
                );
            }

            // The check that follows compares tags without regard to case, so an existing tag
            // Sales with a requested tag sales counts as already set and no update is sent.
            var autopilotDevice = autopilotDevices.Value[0];

            // Check if the group tag is already set to the desired value
            if (string.Equals(autopilotDevice.GroupTag, groupTag, StringComparison.OrdinalIgnoreCase))
            {
                _logger.LogInformation(
                    "Group Tag for device [{SerialNumber}] is already set to [{GroupTag}]",
                    serialNumber,
                    groupTag
                );
                return;
            }

            // Only GroupTag is filled in the request body sent to updateDeviceProperties.
            var requestBody = new UpdateDevicePropertiesPostRequestBody { GroupTag = groupTag };
            await graphClient
                .DeviceManagement.WindowsAutopilotDeviceIdentities[autopilotDevice.Id]
                .UpdateDeviceProperties.PostAsync(requestBody);

            _logger.LogInformation(
                "Successfully updated Group Tag for device [{SerialNumber}] to [{GroupTag}]",
                serialNumber,
                groupTag
            );
        }
        catch (Exception ex)
        {
            _logger.LogError(
                ex,
                "Failed to update Group Tag for device [{SerialNumber}]",
                serialNumber
            );
            throw;
        }
    }
}

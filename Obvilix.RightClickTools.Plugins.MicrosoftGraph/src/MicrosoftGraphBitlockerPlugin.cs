/*
 * Reads BitLocker recovery key data from Microsoft Graph with a caller-supplied access token and
 * builds a new Graph client on each call. Device IDs that hold keys are streamed to a callback in
 * batches of ten. Key metadata for one device and the value of a single key are fetched by
 * separate calls, so a caller lists devices, picks a key ID and then asks for that key.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.RightClickTools.GraphAuthentication;
using Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions;

namespace Obvilix.RightClickTools.Plugins.MicrosoftGraph;

public class MicrosoftGraphBitlockerPlugin : IMicrosoftGraphBitlocker, IObvilixServerPluginInterface
{
    public async Task<IEnumerable<MeIdDeviceWithBitLocker>> GetDevicesWithBitlockerKeys(
        string token,
        string computerName,
        IGenericCallback<MeIdDeviceWithBitLocker> callback
    )
    {
        var devices = new List<MeIdDeviceWithBitLocker>();
        var callbackList = new List<MeIdDeviceWithBitLocker>();
        int progressIndex = 0;
        var client = new GraphClient();

        var recoveryKeys = await client
            .CreateGraphServiceClient(token)
            .InformationProtection.Bitlocker.RecoveryKeys.GetAsync(config =>
            {
                // Select only the DeviceId field to request as small a payload as possible.
                config.QueryParameters.Select = new[] { "deviceID" };
            });

        // Each recovery key item carries only its device ID, so a device with several keys appears
        // several times. The check below drops repeats only within the current batch, because the
        // list is cleared after each flush.
        foreach (string deviceId in recoveryKeys.Value.Select(device => device.DeviceId))
        {
            // Skip devices that are already in the current batch.
            if (callbackList.Exists(d => d.AADDeviceID == deviceId))
                continue;
            callbackList.Add(new MeIdDeviceWithBitLocker { AADDeviceID = deviceId });
            progressIndex++;

            // progressIndex counts the devices added, and every tenth one flushes a batch, e.g. 23
            // devices give batches of 10, 10 and 3.
            if (progressIndex % 10 == 0)
            {
                await callback.Invoke(callbackList);
                // The list is cleared after the awaited callback returns, so a callback must copy
                // any items it wants to keep.
                callbackList.Clear();
            }
        }

        // Sends the remainder. When the count is a multiple of ten nothing is left, so no empty
        // batch is sent.
        if (progressIndex % 10 > 0)
        {
            await callback.Invoke(callbackList);
            callbackList.Clear();
        }

        return devices;
    }

    public async Task<IEnumerable<BitlockerKeyID>> GetBitlockerKeyIDsForDevice(
        string token,
        string deviceId,
        string computerName
    )
    {
        var keyIDs = new List<BitlockerKeyID>();
        var response = await new GraphClient()
            .CreateGraphServiceClient(token)
            .InformationProtection.Bitlocker.RecoveryKeys.GetAsync(config =>
            {
                // Single quotes are doubled so the device ID stays a valid OData string literal.
                config.QueryParameters.Filter = $"DeviceId eq '{deviceId?.Replace("'", "''")}'";
            });

        foreach (var key in response.Value)
        {
            keyIDs.Add(
                new BitlockerKeyID
                {
                    KeyId = key.Id, // The recovery key's item ID.
                    VolumeType = key.VolumeType.ToString(),
                    CreatedDateTime = key.CreatedDateTime.Value,
                }
            );
        }

        return keyIDs;
    }

    public async Task<BitlockerKey> GetBitlockerRecoveryKey(
        string token,
        string keyId, // This is the recovery key ID
        string computerName
    )
    {
        var recoveryKey = new BitlockerKey();

        var client = new GraphClient();
        var response = await client
            .CreateGraphServiceClient(token)
            .InformationProtection.Bitlocker.RecoveryKeys[keyId]
            .GetAsync(config =>
            {
                // The key value is requested through select, and only that field is read from the
                // response.
                config.QueryParameters.Select = new[] { "key" };
            });

        recoveryKey.Key = response.Key.ToString();

        return recoveryKey;
    }
}

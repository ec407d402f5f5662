/*
 * Declares BitLocker lookups in the MicrosoftGraph plugin that work from a Graph access token
 * instead of a clientId and tenantId pair. Their types chain: a device ID from
 * MeIdDeviceWithBitLocker can feed GetBitlockerKeyIDsForDevice, and a KeyId from BitlockerKeyID
 * can feed GetBitlockerRecoveryKey. Each token parameter is marked Sensitive, and each call also
 * carries a ComputerName input.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Settings;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions
{
    [Plugin("MicrosoftGraph")]
    [Setting(Name = Parameters.BitLockerSearchEntraID, DefaultValue = "True", Type = SettingType.Boolean)]
    public interface IMicrosoftGraphBitlocker : IObvilixServerPluginInterface
    {
        [Action(Core.Licensing.DataStructures.LicenseType.ClientServer, Name = Actions.GetDevicesWithBitlockerKeys)]
        Task<IEnumerable<MeIdDeviceWithBitLocker>> GetDevicesWithBitlockerKeys(
            [InputParameter(Parameters.MicrosoftGraphAccessToken), Sensitive] string token,
            [InputParameter("ComputerName")] string computerName,
            IGenericCallback<MeIdDeviceWithBitLocker> callback);

        [Action(Core.Licensing.DataStructures.LicenseType.ClientServer, Name = Actions.GetBitlockerKeyIDsForDevice)]
        Task<IEnumerable<BitlockerKeyID>> GetBitlockerKeyIDsForDevice(
            [InputParameter(Parameters.MicrosoftGraphAccessToken), Sensitive] string token,
            [InputParameter(Parameters.DeviceId)] string deviceId,
            [InputParameter("ComputerName")] string computerName);

        [Action(Core.Licensing.DataStructures.LicenseType.ClientServer, Name = Actions.GetBitlockerRecoveryKey)]
        Task<BitlockerKey> GetBitlockerRecoveryKey(
            [InputParameter(Parameters.MicrosoftGraphAccessToken), Sensitive] string token,
            [InputParameter(Parameters.KeyId)] string keyId,
            [InputParameter("ComputerName")] string computerName);
    }
}

using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Collections.Generic;

namespace Obvilix.RightClickTools.Plugins.BitLocker.Abstractions
{
    public static class Parameters
    {
        public const string DriveLetter = nameof(DriveLetter);
        public const string VolumeIdentification = nameof(VolumeIdentification);
        public const string EncryptionMethod = nameof(EncryptionMethod);
        public const string UsedSpaceOnly = nameof(UsedSpaceOnly);
        public const string KeyProtectors = nameof(KeyProtectors);
        public const string Pin = "PIN";
        public const string Passphrase = nameof(Passphrase);
    }

    /// <summary>
    /// BitLocker on a device, through Win32_EncryptableVolume; Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity runs these actions by name.
    /// </summary>
    [Plugin("BitLocker")]
    public interface IBitLockerPlugin : IObvilixServerPluginInterface
    {
        [DeviceAction(LicenseType.Enterprise, Name = nameof(GetBitLockerStatus), IsDestructive = false)]
        IEnumerable<BitLockerVolumeStatus> GetBitLockerStatus([InputParameter("ComputerName")] string computerName);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(SetVolumeIDField))]
        void SetVolumeIDField([InputParameter("ComputerName")] string computerName, [InputParameter(Parameters.VolumeIdentification)] string volumeIdentification, [InputParameter(Parameters.DriveLetter)] string driveLetter);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(SuspendBitLockerVolume))]
        void SuspendBitLockerVolume([InputParameter("ComputerName")] string computerName, [InputParameter(Parameters.DriveLetter)] string driveLetter);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(ResumeBitLockerVolume))]
        void ResumeBitLockerVolume([InputParameter("ComputerName")] string computerName, [InputParameter(Parameters.DriveLetter)] string driveLetter);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(BackupProtectorToAD))]
        void BackupProtectorToAD([InputParameter("ComputerName")] string computerName);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(BackupProtectorToAzureAD))]
        void BackupProtectorToAzureAD([InputParameter("ComputerName")] string computerName);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(DecryptVolume))]
        void DecryptVolume([InputParameter("ComputerName")] string computerName, [InputParameter(Parameters.DriveLetter)] string driveLetter);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(EncryptVolume))]
        void EncryptVolume([InputParameter("ComputerName")] string computerName, [InputParameter(Parameters.DriveLetter)] string driveLetter,
            [InputParameter(Parameters.EncryptionMethod)] EncryptionMethods encryptionMethod, [InputParameter(Parameters.UsedSpaceOnly)] bool usedSpaceOnly);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(AddProtectorsAndEncrypt))]
        void AddProtectorsAndEncrypt([InputParameter("ComputerName")] string computerName, [InputParameter(Parameters.KeyProtectors)] KeyProtectorTypes keyProtector,
            [InputParameter(Parameters.DriveLetter)] string driveLetter, [InputParameter(Parameters.EncryptionMethod)] EncryptionMethods encryptionMethod,
            [InputParameter(Parameters.UsedSpaceOnly)] bool usedSpaceOnly, [InputParameter(Parameters.Pin), Sensitive] string pin = "", [InputParameter(Parameters.Passphrase), Sensitive] string passphrase = "");

        [DeviceAction(LicenseType.Enterprise, Name = nameof(AddTPMKeyProtector))]
        void AddTPMKeyProtector([InputParameter("ComputerName")] string computerName, [InputParameter(Parameters.DriveLetter)] string driveLetter);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(AddNumericalPasswordKeyProtector))]
        void AddNumericalPasswordKeyProtector([InputParameter("ComputerName")] string computerName, [InputParameter(Parameters.DriveLetter)] string driveLetter);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(AddTPMAndPINKeyProtector))]
        void AddTPMAndPINKeyProtector([InputParameter("ComputerName")] string computerName, [InputParameter(Parameters.DriveLetter)] string driveLetter, [InputParameter(Parameters.Pin), Sensitive] string pin);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(AddTPMAndSKKeyProtector))]
        void AddTPMAndSKKeyProtector([InputParameter("ComputerName")] string computerName, [InputParameter(Parameters.DriveLetter)] string driveLetter);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(AddPassphraseKeyProtector))]
        void AddPassphraseKeyProtector([InputParameter("ComputerName")] string computerName, [InputParameter(Parameters.DriveLetter)] string driveLetter, [InputParameter(Parameters.Passphrase), Sensitive] string passphrase);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(ForceBitLockerRecovery))]
        void ForceBitLockerRecovery([InputParameter("ComputerName")] string computerName);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(GetRecoveryPasswordsFromDevice), IsDestructive = false)]
        IEnumerable<NumericalPassword> GetRecoveryPasswordsFromDevice([InputParameter("ComputerName")] string computerName, [InputParameter(Parameters.DriveLetter)] string driveLetter);

        [DeviceAction(LicenseType.Enterprise, Name = nameof(RegenerateBitLockerRecoveryKey))]
        void RegenerateBitLockerRecoveryKey([InputParameter("ComputerName")] string computerName, [InputParameter(Parameters.DriveLetter)] string driveLetter);
    }
}

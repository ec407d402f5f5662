using System;

namespace Obvilix.RightClickTools.Plugins.BitLocker.Abstractions
{
    /// <summary>Win32_EncryptableVolume.VolumeType.</summary>
    public enum VolumeTypes : uint
    {
        Os = 0,
        OperatingSystem = Os,
        Fixed = 1,
        Removable = 2
    }

    /// <summary>Win32_EncryptableVolume.ProtectionStatus; Suspended is reported for Unprotected with a suspend count.</summary>
    public enum ProtectionStates : uint
    {
        Unprotected = 0,
        Protected = 1,
        Unknown = 2,
        Suspended = 3
    }

    /// <summary>Win32_EncryptableVolume GetConversionStatus ConversionStatus.</summary>
    public enum ConversionStates : uint
    {
        FullyDecrypted = 0,
        FullyEncrypted = 1,
        EncryptionInProgress = 2,
        DecryptionInProgress = 3,
        EncryptionPaused = 4,
        DecryptionPaused = 5,
        Unknown = 6
    }

    /// <summary>Win32_EncryptableVolume GetLockStatus LockStatus.</summary>
    public enum LockStates : uint
    {
        Unlocked = 0,
        Locked = 1,
        Unknown = 2
    }

    /// <summary>
    /// Win32_EncryptableVolume EncryptionMethod (read from a volume and passed to Encrypt). 0 lets the
    /// device choose (Group Policy or its default); Unrecognized is not a method a volume can take.
    /// </summary>
    public enum EncryptionMethods : uint
    {
        None = 0,
        NotSet = None,
        GPO = None,
        Unspecified = None,
        AES_128_WITH_DIFFUSER = 1,
        AES_256_WITH_DIFFUSER = 2,
        AES_128 = 3,
        AES_256 = 4,
        AES256 = AES_256,
        HARDWARE_ENCRYPTION = 5,
        XTS_AES_128 = 6,
        XTS_AES_256 = 7,
        Unrecognized = 8
    }

    /// <summary>
    /// Key protector kinds as flags, so that several can be asked for at once (AddProtectorsAndEncrypt);
    /// a Win32_EncryptableVolume KeyProtectorType n (1..10) is the flag 1 &lt;&lt; (n - 1), see FromKeyProtectorType.
    /// </summary>
    [Flags]
    public enum KeyProtectorTypes : uint
    {
        Unknown = 0,
        Tpm = 1 << 0,
        ExternalKey = 1 << 1,
        NumericalPassword = 1 << 2,
        RecoveryPassword = NumericalPassword,
        TpmAndPin = 1 << 3,
        TpmAndStartupKey = 1 << 4,
        TpmAndPinAndStartupKey = 1 << 5,
        PublicKey = 1 << 6,
        Passphrase = 1 << 7,
        PassphraseProtector = Passphrase,
        TpmCertificate = 1 << 8,
        CngProtector = 1 << 9
    }

    public static class KeyProtectorTypesExtensions
    {
        /// <summary>The flag for a Win32_EncryptableVolume KeyProtectorType value (0 and unknown values: Unknown).</summary>
        public static KeyProtectorTypes FromKeyProtectorType(uint keyProtectorType) =>
            keyProtectorType >= 1 && keyProtectorType <= 10 ? (KeyProtectorTypes)(1u << (int)(keyProtectorType - 1)) : KeyProtectorTypes.Unknown;
    }
}

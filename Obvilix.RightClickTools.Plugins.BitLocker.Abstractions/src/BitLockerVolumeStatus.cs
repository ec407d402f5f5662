using Obvilix.Core.Plugins.Base.Abstractions;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.BitLocker.Abstractions
{
    /// <summary>One encryptable volume of a device, as GetBitLockerStatus reports it.</summary>
    [DataContract]
    public class BitLockerVolumeStatus : IObvilixPluginResult
    {
        [DataMember] public string DriveLetter { get; set; }
        [DataMember] public ulong? DiskSize { get; set; }
        [DataMember] public EncryptionMethods EncryptionMethod { get; set; }
        [DataMember] public ProtectionStates ProtectionStatus { get; set; }
        [DataMember] public ConversionStates ConversionStatus { get; set; }
        [DataMember] public uint? EncryptionPercentage { get; set; }
        [DataMember] public LockStates LockStatus { get; set; }
        [DataMember] public List<KeyProtectorTypes> KeyProtectors { get; set; }
        [DataMember] public uint? SuspendCount { get; set; }
        [DataMember] public VolumeTypes VolumeType { get; set; }
    }

    /// <summary>A recovery (numerical) password of a volume and the ID of its key protector.</summary>
    [DataContract]
    public class NumericalPassword : IObvilixPluginResult
    {
        [DataMember] [Sensitive] public string RecoveryPassword { get; set; }
        [DataMember] public string VolumeKeyProtectorID { get; set; }
    }
}

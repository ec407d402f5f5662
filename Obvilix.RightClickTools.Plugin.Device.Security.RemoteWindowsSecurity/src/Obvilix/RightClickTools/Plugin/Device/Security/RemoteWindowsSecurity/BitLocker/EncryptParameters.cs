using Obvilix.RightClickTools.Plugins.BitLocker.Abstractions;
using System.Collections.Generic;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.BitLocker
{
    /// <summary>What the encrypt wizard gathers for one volume type: the volumes, the method and the key protectors.</summary>
    public class EncryptParameters
    {
        public VolumeTypes Type { get; set; }

        public List<ComputerVolumeCombo> computers { get; } = new List<ComputerVolumeCombo>();

        public EncryptionMethods EncryptionMethod { get; set; }

        public List<KeyProtectorTypes> Protectors { get; } = new List<KeyProtectorTypes>();

        public bool UsedSpaceOnly { get; set; }

        public string Pin { get; set; }

        public string Passphrase { get; set; }
    }
}

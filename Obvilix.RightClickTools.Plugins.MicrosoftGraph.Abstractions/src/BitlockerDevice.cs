/*
 * Carries one BitLocker key record tied to a device: its device ID, key ID, volume type and
 * creation time. The members are serialized by data contract under their property names, since
 * none sets a Name.
 */
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions
{
    [DataContract]
    public class BitlockerDevice
    {
        [DataMember]
        public string DeviceId { get; set; }
        [DataMember]
        public string KeyId { get; set; }
        [DataMember]
        public string VolumeType { get; set; }
        [DataMember]
        public DateTimeOffset CreatedDateTime { get; set; }
    }
}

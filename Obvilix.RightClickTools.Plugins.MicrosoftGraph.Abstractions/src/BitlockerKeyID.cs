/*
 * Describes one BitLocker key without its secret value: a key ID of the kind
 * GetBitlockerRecoveryKey takes as its keyId input, plus the volume type and creation time.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions
{
    [DataContract]
    public class BitlockerKeyID
    {
        [DataMember]
        public string KeyId { get; set; }
        [DataMember]
        public string VolumeType { get; set; }
        [DataMember]
        public DateTimeOffset CreatedDateTime { get; set; }
    }
}

/*
 * Data-contract record that pairs a recovery key ID with the last update times of the key and of
 * its volume. ToString returns ID, so printing an instance shows only the ID.
 */
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.MBAM.Abstractions
{
    [DataContract]
    public class RecoveryId
    {
        [DataMember]
        public string ID { get; set; }
        [DataMember]
        public DateTime RecoveryKeyLastUpdateTime { get; set; }

        [DataMember]
        public DateTime VolumeLastUpdateTime { get; set; }

        public RecoveryId(string id, DateTime recoveryKeyLastUpdateTime, DateTime volumeLastUpdateTime)
        {
            ID = id;
            RecoveryKeyLastUpdateTime = recoveryKeyLastUpdateTime;
            VolumeLastUpdateTime = volumeLastUpdateTime;
        }

        public RecoveryId() { }

        public override string ToString()
        {
            return ID;
        }
    }

}

/*
 * Data-contract record for one recovery key. It holds the key text, its ID, the machine name and
 * domain, the last update time and the volume GUID. Key carries the Sensitive attribute, and a
 * parameterless constructor allows empty instances.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.MBAM.Abstractions
{
    [DataContract]
    public class RecoveryKey
    {
        [DataMember]
        [Sensitive]
        public string Key { get; set; }
        [DataMember]
        public string KeyID { get; set; }
        [DataMember]
        public string MachineName { get; set; }
        [DataMember]
        public string Domain { get; set; }
        [DataMember]
        public DateTime LastUpdateTime { get; set; }
        [DataMember]
        public string VolumeGuid { get; set; }

        public RecoveryKey(string key, string keyID, string machineName, string domain, DateTime lastUpdateTime, string volumeGuid)
        {
            Key = key;
            KeyID = keyID;
            MachineName = machineName;
            Domain = domain;
            LastUpdateTime = lastUpdateTime;
            VolumeGuid = volumeGuid;
        }

        public RecoveryKey() { }

        /// <summary>
        /// Returns Key itself, so formatting or printing the object produces the recovery key text.
        /// </summary>
        public override string ToString()
        {
            return Key;
        }
    }
}

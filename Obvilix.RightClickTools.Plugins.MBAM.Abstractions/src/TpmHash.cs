/*
 * Data-contract record holding a TPM password hash, marked Sensitive, and its last update time.
 * ToString returns the hash string itself.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.MBAM.Abstractions
{
    [DataContract]
    public class TpmHash
    {
        [DataMember]
        [Sensitive]
        public string TpmPasswordHash { get; set; }
        [DataMember]
        public DateTime LastUpdateTime { get; set; }

        public TpmHash(string tpmPasswordHash, DateTime lastUpdateTime)
        {
            TpmPasswordHash = tpmPasswordHash;
            LastUpdateTime = lastUpdateTime;
        }

        public TpmHash() { }

        public override string ToString()
        {
            return TpmPasswordHash;
        }
    }
}

/*
 * Data-contract message carrying a byte payload, tagged with a result Guid plus integer Index and
 * Count fields, all serialized as data members.
 */
using System;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.Base.Abstractions
{
    [DataContract]
    public class PartialObvilixResult
    {
        [DataMember]
        public Guid ResultID { get; set; }

        [DataMember]
        public int Index { get; set; }

        [DataMember]
        public int Count { get; set; }

        [DataMember]
        public byte[] Data { get; set; }
    }
}

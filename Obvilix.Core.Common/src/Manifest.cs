using System;
using System.Runtime.Serialization;

namespace Obvilix.Core.Common
{
    /// <summary>
    /// Extend this class and mark all properties with DataMemberAttribute to make serialisable and digitally signable.
    /// </summary>
    [DataContract]
    public class Manifest<T>
    {
        /// <summary>
        /// Time this manifest was created
        /// </summary>
        [DataMember]
        public DateTime Created { get; set; }

        /// <summary>
        /// Custom data associated with the manifest
        /// </summary>
        [DataMember]
        public T Data { get; set; }

        /// <summary>
        /// Unique identifier of the manifest instance
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Base64 signature of custom data
        /// </summary>
        [DataMember]
        public byte[] Signature { get; set; }

        [DataMember]
        public int? SerializedVersion { get; set; }
    }
}

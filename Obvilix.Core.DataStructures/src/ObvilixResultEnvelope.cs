/*
 * Pairs a result with the input parameters that produced it and its position within a set. The
 * generic form carries a typed ObvilixResult<T> and is a separate class, not a subtype of the
 * non-generic one.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.Core.DataStructures
{
    [DataContract]
    public class ObvilixResultEnvelope
    {
        public const int StartingIndex = 1;

        [DataMember]
        public Dictionary<string, object> InputParameters { get; set; }

        [DataMember]
        public ObvilixResult Result { get; set; }

        /// <summary>
        /// Index and Total are nullable, so an envelope can leave both unset.
        /// </summary>
        [DataMember]
        public int? Index { get; set; }

        [DataMember]
        public int? Total { get; set; }
    }

    [DataContract]
    public class ObvilixResultEnvelope<T>
    {
        [DataMember]
        public Dictionary<string, object> InputParameters { get; set; }

        [DataMember]
        public ObvilixResult<T> Result { get; set; }

        [DataMember]
        public int? Index { get; set; }

        [DataMember]
        public int? Total { get; set; }
    }
}

/*
 * Data contract describing one site system summary: availability, disk space, down time, type,
 * role, site and status. Unlike most records here it is not a plugin result, and its nullable
 * values stay null when the source omits them.
 */
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_SiteSystemSummarizer
    {
        [DataMember]
        public uint? AvailabilityState { get; set; }
        [DataMember]
        public long? BytesFree { get; set; }
        [DataMember]
        public long? BytesTotal { get; set; }
        [DataMember]
        public DateTime? DownSince { get; set; }
        [DataMember]
        public SiteSystemType? ObjectType { get; set; }
        [DataMember]
        public int? PercentFree { get; set; }
        /// <summary>
        /// Role is the only non-nullable value type here, so a missing value becomes the enum's
        /// zero value rather than null.
        /// </summary>
        [DataMember]
        public SiteSystemRole Role { get; set; }
        [DataMember]
        public string SiteCode { get; set; }
        [DataMember]
        public string SiteObject { get; set; }
        [DataMember]
        public string SiteSystem { get; set; }
        [DataMember]
        public SiteSystemStatus? Status { get; set; }
    }
}

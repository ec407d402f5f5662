using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// An Active Directory forest known to the site (SMS_ADForest).
    /// </summary>
    [DataContract]
    public class SMS_ADForest : IObvilixPluginResult
    {
        [DataMember]
        public uint? ForestID { get; set; }
        [DataMember]
        public string ForestFQDN { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public uint? DiscoveryStatus { get; set; }
        [DataMember]
        public bool? EnableDiscovery { get; set; }
        [DataMember]
        public uint? PublishingStatus { get; set; }
        [DataMember]
        public string Account { get; set; }
        [DataMember]
        public string CreatedBy { get; set; }
        [DataMember]
        public DateTime? CreatedOn { get; set; }
        [DataMember]
        public string ModifiedBy { get; set; }
        [DataMember]
        public DateTime? ModifiedOn { get; set; }
    }
}

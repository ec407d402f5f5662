using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// The distribution status of a package on one distribution point (SMS_DistributionDPStatus).
    /// </summary>
    [DataContract]
    public class DistributionPointStatus : IObvilixPluginResult
    {
        [DataMember]
        public string PackageID { get; set; }
        [DataMember]
        public string DistributionPoint { get; set; }
        [DataMember]
        public string SiteCode { get; set; }
        [DataMember]
        public uint? MessageState { get; set; }
        [DataMember]
        public uint? MessageID { get; set; }
        [DataMember]
        public string Status { get; set; }
        [DataMember]
        public DateTime? LastUpdateDate { get; set; }
    }
}

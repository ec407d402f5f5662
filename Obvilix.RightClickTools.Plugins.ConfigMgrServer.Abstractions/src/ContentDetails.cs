using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// The state of one content item on one distribution point (SMS_PackageStatusDistPointsSummarizer).
    /// </summary>
    [DataContract]
    public class ContentDetails : IObvilixPluginResult
    {
        [DataMember]
        public string PackageID { get; set; }
        [DataMember]
        public string DistributionPoint { get; set; }
        [DataMember]
        public string SiteCode { get; set; }
        [DataMember]
        public uint? State { get; set; }
        [DataMember]
        public string StateName { get; set; }
        [DataMember]
        public uint? SourceVersion { get; set; }
        [DataMember]
        public DateTime? LastCopied { get; set; }
        [DataMember]
        public string InstallStatus { get; set; }
    }
}

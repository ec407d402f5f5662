using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// One content item on a distribution point (SMS_DPContentInfo with its SMS_PackageStatusDistPointsSummarizer state).
    /// </summary>
    [DataContract]
    public class DpContentInfo : IObvilixPluginResult
    {
        [DataMember]
        public string PackageID { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public uint? ObjectType { get; set; }
        [DataMember]
        public string ContentType { get; set; }
        [DataMember]
        public uint? SourceVersion { get; set; }
        [DataMember]
        public ulong? SourceSize { get; set; }
        [DataMember]
        public string DistributionPoint { get; set; }
        [DataMember]
        public uint? State { get; set; }
        [DataMember]
        public string StateName { get; set; }
        [DataMember]
        public DateTime? LastCopied { get; set; }
    }
}

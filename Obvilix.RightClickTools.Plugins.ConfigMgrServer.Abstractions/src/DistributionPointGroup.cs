using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// A distribution point group, with its members and, for a package, its distribution counts.
    /// </summary>
    [DataContract]
    public class DistributionPointGroup : IObvilixPluginResult
    {
        [DataMember]
        public string GroupID { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public uint? MemberCount { get; set; }
        [DataMember]
        public List<string> Members { get; set; }
        [DataMember]
        public string PackageID { get; set; }
        [DataMember]
        public uint? TargetedCount { get; set; }
        [DataMember]
        public uint? InstalledCount { get; set; }
        [DataMember]
        public uint? InProgressCount { get; set; }
        [DataMember]
        public uint? FailedCount { get; set; }
    }
}

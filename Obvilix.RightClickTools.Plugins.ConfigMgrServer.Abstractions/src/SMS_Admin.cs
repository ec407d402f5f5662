using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// An administrative user (SMS_Admin).
    /// </summary>
    [DataContract]
    public class SMS_Admin : IObvilixPluginResult
    {
        [DataMember]
        public uint? AdminID { get; set; }
        [DataMember]
        public string AdminSid { get; set; }
        [DataMember]
        public string LogonName { get; set; }
        [DataMember]
        public string DisplayName { get; set; }
        [DataMember]
        public uint? AccountType { get; set; }
        [DataMember]
        public bool? IsGroup { get; set; }
        [DataMember]
        public string DistinguishedName { get; set; }
        [DataMember]
        public List<string> RoleNames { get; set; }
        [DataMember]
        public List<string> CategoryNames { get; set; }
        [DataMember]
        public string CreatedBy { get; set; }
        [DataMember]
        public DateTime? CreatedDate { get; set; }
        [DataMember]
        public string LastModifiedBy { get; set; }
        [DataMember]
        public DateTime? LastModifiedDate { get; set; }
        [DataMember]
        public string SourceSite { get; set; }
    }
}

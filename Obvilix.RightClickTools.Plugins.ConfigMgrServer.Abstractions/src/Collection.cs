using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// A ConfigMgr collection (SMS_Collection).
    /// </summary>
    [DataContract]
    public class Collection : IObvilixPluginResult
    {
        [DataMember]
        public string ID { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Comment { get; set; }
        [DataMember]
        public CollectionType? CollectionType { get; set; }
        [DataMember]
        public uint? MemberCount { get; set; }
        [DataMember]
        public string LimitToCollectionID { get; set; }
        [DataMember]
        public string LimitToCollectionName { get; set; }
        [DataMember]
        public DateTime? LastRefreshTime { get; set; }
        [DataMember]
        public bool? IsBuiltIn { get; set; }
        [DataMember]
        public bool? IsReferenceCollection { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// The compliance state of a resource for a configuration item, e.g. a software update (SMS_UpdateComplianceStatus).
    /// </summary>
    [DataContract]
    public class CiResourceRelationship : IObvilixPluginResult
    {
        [DataMember]
        public uint? CI_ID { get; set; }
        [DataMember]
        public uint? ResourceID { get; set; }
        [DataMember]
        public uint? Status { get; set; }
        [DataMember]
        public DateTime? LastStatusCheckTime { get; set; }
        [DataMember]
        public DateTime? LastStatusChangeTime { get; set; }
        [DataMember]
        public uint? LastEnforcementMessageID { get; set; }
        [DataMember]
        public uint? LastErrorCode { get; set; }
    }
}

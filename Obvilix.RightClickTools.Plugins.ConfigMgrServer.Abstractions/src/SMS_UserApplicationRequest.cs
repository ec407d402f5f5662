/*
 * Records one user's request for an application: the user and SID, the comments, the approval
 * state and the last-change audit fields. It is exposed as a plugin result.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_UserApplicationRequest : IObvilixPluginResult
    {
        [DataMember]
        public string Application { get; set; }
        [DataMember]
        public string CI_UniqueID { get; set; }
        [DataMember]
        public string Comments { get; set; }
        /// <summary>
        /// CurrentState is a non-nullable ApprovalState, so a missing value becomes the enum's zero
        /// value rather than null.
        /// </summary>
        [DataMember]
        public ApprovalState CurrentState { get; set; }
        [DataMember]
        public string LastModifiedBy { get; set; }
        [DataMember]
        public DateTime? LastModifiedDate { get; set; }
        [DataMember]
        public string ModelName { get; set; }
        [DataMember]
        public string RequestGuid { get; set; }
        [DataMember]
        public string User { get; set; }
        [DataMember]
        public string UserSid { get; set; }
    }
}

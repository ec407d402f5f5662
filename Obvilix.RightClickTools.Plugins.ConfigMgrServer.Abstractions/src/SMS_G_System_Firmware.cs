/*
 * Reports one computer's SecureBoot and Uefi values, plus group, resource, revision and timestamp
 * fields, as a serializable plugin result.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_G_System_Firmware : IObvilixPluginResult
    {
        /// <summary>
        /// GroupId, ResourceId and RevisionId use Id casing. Their serialized names therefore
        /// differ from the ID-cased members of the other contracts.
        /// </summary>
        [DataMember]
        public uint? GroupId { get; set; }

        [DataMember]
        public uint? ResourceId { get; set; }

        [DataMember]
        public uint? RevisionId { get; set; }

        [DataMember]
        public SecureBoot SecureBoot { get; set; }

        [DataMember]
        public DateTime? TimeStamp { get; set; }

        [DataMember]
        public UEFI Uefi { get; set; }
    }
}

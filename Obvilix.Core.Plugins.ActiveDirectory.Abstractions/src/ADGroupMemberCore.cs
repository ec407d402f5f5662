/*
 * One group-membership link as streamed by the group-and-members query. It holds the group's
 * distinguished name, the member's GUID (which may be null), the member's object type as text, and
 * a PrimaryGroup flag.
 */
using System;

namespace Obvilix.Core.Plugins.ActiveDirectory.Abstractions
{
    [System.Runtime.Serialization.DataContract]
    public class ADGroupMemberCore : Obvilix.Core.Plugins.Base.Abstractions.IObvilixPluginResult
    {
        [System.Runtime.Serialization.DataMember]
        public string GroupDistinguishedName { get; set; }

        [System.Runtime.Serialization.DataMember]
        public Guid? MemberGuid { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string ObjectType { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool PrimaryGroup { get; set; }
    }
}

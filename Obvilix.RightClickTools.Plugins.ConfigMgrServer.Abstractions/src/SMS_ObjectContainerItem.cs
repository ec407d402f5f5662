/*
 * Describes one container membership item through data-member auto-properties. ContainerNodeID,
 * MemberID and ObjectType are non-nullable uint, so an unset value reads as 0, while the string
 * fields stay null until assigned.
 */
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_ObjectContainerItem : Obvilix.Core.Plugins.Base.Abstractions.IObvilixPluginResult
    {
        [DataMember]
        public uint ContainerNodeID
        {
            get;
            set;
        }

        [DataMember]
        public string InstanceKey
        {
            get;
            set;
        }

        [DataMember]
        public string MemberGuid
        {
            get;
            set;
        }

        [DataMember]
        public uint MemberID
        {
            get;
            set;
        }

        /// <summary>
        /// A raw number kept apart from ObjectTypeName; nothing here ties the two together.
        /// </summary>
        [DataMember]
        public uint ObjectType
        {
            get;
            set;
        }

        [DataMember]
        public string ObjectTypeName
        {
            get;
            set;
        }

        [DataMember]
        public string SourceSite
        {
            get;
            set;
        }
    }
}

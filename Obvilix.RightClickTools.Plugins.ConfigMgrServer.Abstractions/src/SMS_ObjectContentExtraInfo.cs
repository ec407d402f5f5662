/*
 * Stores one content-status record as nullable data-member auto-properties, with no logic. Its
 * members match SMS_ObjectContentInfo one for one in name and type, but the two classes share no
 * base. A property added or retyped in one must therefore be mirrored by hand in the other to keep
 * them interchangeable. The four Number counters are separate nullable values, and nothing here
 * checks that they add up to Targeted or any other total.
 */
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_ObjectContentExtraInfo : Obvilix.Core.Plugins.Base.Abstractions.IObvilixPluginResult
    {
        [DataMember]
        public DateTime? DateCreated
        {
            get;
            set;
        }

        [DataMember]
        public string Description
        {
            get;
            set;
        }

        [DataMember]
        public uint? FeatureType
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? LastUpdateDate
        {
            get;
            set;
        }

        [DataMember]
        public uint? NumberErrors
        {
            get;
            set;
        }

        [DataMember]
        public uint? NumberInProgress
        {
            get;
            set;
        }

        [DataMember]
        public uint? NumberSuccess
        {
            get;
            set;
        }

        [DataMember]
        public uint? NumberUnknown
        {
            get;
            set;
        }

        [DataMember]
        public string ObjectID
        {
            get;
            set;
        }

        /// <summary>
        /// Typed as nullable enums, so a missing value reads as null instead of as the enum's zero
        /// member.
        /// </summary>
        [DataMember]
        public ContentType? ObjectType
        {
            get;
            set;
        }

        [DataMember]
        public ObjectContentTypeID? ObjectTypeID
        {
            get;
            set;
        }

        [DataMember]
        public string PackageID
        {
            get;
            set;
        }

        [DataMember]
        public string SoftwareName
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

        /// <summary>
        /// Size and version are nullable unsigned numbers; null means the value was not supplied,
        /// while 0 is a real value.
        /// </summary>
        [DataMember]
        public uint? SourceSize
        {
            get;
            set;
        }

        [DataMember]
        public uint? SourceVersion
        {
            get;
            set;
        }

        [DataMember]
        public uint? Targeted
        {
            get;
            set;
        }
    }
}

/*
 * A secured category record as nullable data-member auto-properties, with no behaviour. Creation
 * and last-change audit data are each a string user plus a nullable date. The admin and object
 * counts are nullable, so a missing count reads as null, not 0.
 */
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_SecuredCategory : Obvilix.Core.Plugins.Base.Abstractions.IObvilixPluginResult
    {
        [DataMember]
        public string CategoryDescription
        {
            get;
            set;
        }

        [DataMember]
        public string CategoryID
        {
            get;
            set;
        }

        [DataMember]
        public string CategoryName
        {
            get;
            set;
        }

        [DataMember]
        public string CreatedBy
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? CreatedDate
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so a category whose built-in state was not supplied reads as null rather than
        /// false.
        /// </summary>
        [DataMember]
        public bool? IsBuiltIn
        {
            get;
            set;
        }

        [DataMember]
        public string LastModifiedBy
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? LastModifiedDate
        {
            get;
            set;
        }

        [DataMember]
        public uint? NumberOfAdmins
        {
            get;
            set;
        }

        [DataMember]
        public uint? NumberOfObjects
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

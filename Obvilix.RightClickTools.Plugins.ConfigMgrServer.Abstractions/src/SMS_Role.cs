/*
 * One security role record as nullable data-member auto-properties, with no behaviour. The audit
 * fields pair a string user with a nullable date, once for creation and once for the last change.
 * The flags and admin count are nullable, so an unreported value reads as null rather than false
 * or 0.
 */
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_Role : Obvilix.Core.Plugins.Base.Abstractions.IObvilixPluginResult
    {
        /// <summary>
        /// A role identifier kept as a string; nothing here resolves it to another SMS_Role.
        /// </summary>
        [DataMember]
        public string CopiedFromID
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

        [DataMember]
        public bool? IsBuiltIn
        {
            get;
            set;
        }

        [DataMember]
        public bool? IsSecAdminRole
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
        public string RoleDescription
        {
            get;
            set;
        }

        [DataMember]
        public string RoleID
        {
            get;
            set;
        }

        [DataMember]
        public string RoleName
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

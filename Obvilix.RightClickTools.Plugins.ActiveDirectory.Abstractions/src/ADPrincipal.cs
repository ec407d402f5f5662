/*
 * Holds the identity fields shared by users, computers and groups, which inherit them through
 * ADUser, ADComputer and ADGroup; every field is text or a nullable Guid, so each may be null.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions {
    [DataContract]
    public class ADPrincipal : IObvilixPluginResult {

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string DistinguishedName { get; set; }

        [DataMember]
        public string Domain { get; set; }

        /// <summary>
        /// Enabled is nullable, so null can mean no value was supplied, which false could not
        /// express (users and computers set it; groups leave it null).
        /// </summary>
        [DataMember]
        public bool? Enabled { get; set; }

        [DataMember]
        public Guid? Guid { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string SamAccountName { get; set; }

        /// <summary>
        /// The security identifier is kept as a string, so no SID parsing happens in this type.
        /// </summary>
        [DataMember]
        public string Sid { get; set; }

        [DataMember]
        public string StructuralObjectClass { get; set; }

        [DataMember]
        public string UserPrincipalName { get; set; }

    }

}

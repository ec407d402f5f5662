/*
 * Base data contract for the full user, computer and group records, holding the naming and
 * identity fields they share. The derived types also carry DataContract, which lets these members
 * serialize along with theirs. Guid is nullable, so a principal with no GUID is sent as null.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.ActiveDirectory.Abstractions
{
    [DataContract]
    public class ADPrincipal : IObvilixPluginResult
    {
        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string DistinguishedName { get; set; }

        [DataMember]
        public string Domain { get; set; }

        [DataMember]
        public Guid? Guid { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string SamAccountName { get; set; }

        /// <summary>
        /// Carried as plain text rather than as a SecurityIdentifier object.
        /// </summary>
        [DataMember]
        public string Sid { get; set; }

        [DataMember]
        public string StructuralObjectClass { get; set; }

        [DataMember]
        public string UserPrincipalName { get; set; }
    }
}

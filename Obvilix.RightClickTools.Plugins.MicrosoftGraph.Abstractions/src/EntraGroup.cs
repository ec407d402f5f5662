/*
 * Carries the group fields that IEntraPlugin streams from GetEntraGroupsAsync and
 * GetDeviceGroupMembershipsAsync, serialized by data contract under explicit camelCase names.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions
{
    /// <summary>
    /// Serialisable subset of Microsoft.Graph.Models.Group
    /// </summary>
    [DataContract]
    public class EntraGroup : IObvilixPluginResult
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }

        [DataMember(Name = "displayName")]
        public string DisplayName { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "mailEnabled")]
        public bool? MailEnabled { get; set; }

        [DataMember(Name = "securityEnabled")]
        public bool? SecurityEnabled { get; set; }

        /// <summary>
        /// GroupTypes is an array reference, so it is null unless set; readers must handle null as
        /// well as an empty array.
        /// </summary>
        [DataMember(Name = "groupTypes")]
        public string[] GroupTypes { get; set; }

        [DataMember(Name = "mail")]
        public string Mail { get; set; }

        /// <summary>
        /// Unlike the other flags, these two are plain bools. An unset value serializes as false
        /// rather than null, so false cannot be told apart from missing.
        /// </summary>
        [DataMember(Name = "isAssignableToRole")]
        public bool IsAssignableToRole { get; set; }

        [DataMember(Name = "isManagementRestricted")]
        public bool IsManagementRestricted { get; set; }

        [DataMember(Name = "expirationDateTime")]
        public DateTimeOffset? ExpirationDateTime { get; set; }

        [DataMember(Name = "createdDateTime")]
        public DateTimeOffset? CreatedDateTime { get; set; }

        [DataMember(Name = "visibility")]
        public string Visibility { get; set; }
    }
}

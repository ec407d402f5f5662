/*
 * Subscription record carrying its alert IDs, audit fields, contact address and type. Unlike most
 * records here, the class has no DataContract attribute and does not implement
 * IObvilixPluginResult.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public class SMS_Subscription
    {
        /// <summary>
        /// Both the list and its elements can be null: the list has no initializer and holds uint?
        /// entries.
        /// </summary>
        [DataMember]
        public List<uint?> AlertIDs { get; set; }
        [DataMember]
        public string CreatedBy { get; set; }
        [DataMember]
        public DateTime? DateCreated { get; set; }
        [DataMember]
        public DateTime? DateLastModified { get; set; }
        [DataMember]
        public string EmailAddress { get; set; }
        [DataMember]
        public uint? ID { get; set; }
        [DataMember]
        public string LastModifiedBy { get; set; }
        [DataMember]
        public uint? LocaleID { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public uint? Type { get; set; }
    }
}

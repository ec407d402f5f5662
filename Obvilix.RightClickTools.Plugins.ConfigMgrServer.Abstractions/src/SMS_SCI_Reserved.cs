/*
 * A reserved site item record as data-member auto-properties. Only AccountUsage has an initial
 * value; the rest stay null until set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_SCI_Reserved : Obvilix.Core.Plugins.Base.Abstractions.IObvilixPluginResult
    {
        /// <summary>
        /// Starts as an empty list only when the object is created through its constructor. A null
        /// assigned here, or a serializer that bypasses constructors, leaves it null, so readers
        /// should still check.
        /// </summary>
        [DataMember]
        public List<string> AccountUsage { get; set; } = new List<string>();

        [DataMember]
        public uint? Availability
        {
            get;
            set;
        }

        [DataMember]
        public uint? FileType
        {
            get;
            set;
        }

        [DataMember]
        public uint? Flag
        {
            get;
            set;
        }

        [DataMember]
        public string ItemName
        {
            get;
            set;
        }

        [DataMember]
        public string ItemType
        {
            get;
            set;
        }

        [DataMember]
        public string Reserved2
        {
            get;
            set;
        }

        [DataMember]
        public string ServerName
        {
            get;
            set;
        }

        [DataMember]
        public string SiteCode
        {
            get;
            set;
        }

        [DataMember]
        public string UserName
        {
            get;
            set;
        }
    }
}

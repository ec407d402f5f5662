/*
 * One status message row, exposed as a plugin result, carrying severity, origin, message ID,
 * description and module name.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public class StatusMessageQueryResult : IObvilixPluginResult
    {
        [DataMember]
        public StatusMessageSeverity Severity { get; set; }
        [DataMember]
        public string Type { get; set; }
        [DataMember]
        public string SiteCode { get; set; }
        [DataMember]
        public DateTime? DateTime { get; set; }
        [DataMember]
        public string System { get; set; }
        [DataMember]
        public string Component { get; set; }
        [DataMember]
        public uint MessageID { get; set; }
        [DataMember]
        public string Description { get; set; }
        /// <summary>
        /// IgnoreDataMember keeps Messages out of serialization, so its contents are lost on any
        /// round trip through a data contract serializer.
        /// </summary>
        [IgnoreDataMember]
        public IList<string> Messages { get; set; }
        [DataMember]
        public string ModuleName { get; set; }

        /// <summary>
        /// The enum is backed by uint because 2147483648 and 3221225472 exceed int.MaxValue; in hex
        /// the three values are 0x40000000, 0x80000000 and 0xC0000000.
        /// </summary>
        public enum StatusMessageSeverity : uint
        {
            Informational = 1073741824,
            Warning = 2147483648,
            Error = 3221225472
        }
    }
}

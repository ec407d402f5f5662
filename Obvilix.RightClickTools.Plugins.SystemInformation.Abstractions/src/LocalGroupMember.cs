/*
 * Represents one member of one local group on one computer. Each row carries its own group and
 * computer name, so rows from many groups and machines can share a single flat list.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions
{
    [DataContract]
    public class LocalGroupMember : IObvilixPluginResult
    {
        [DataMember]
        public string MemberName { get; set; }

        [DataMember]
        public string MemberDomain { get; set; }

        [DataMember]
        public string Group { get; set; }

        [DataMember]
        public string ComputerName { get; set; }
    }
}

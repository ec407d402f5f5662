/*
 * Minimal plugin result that pairs one content unique ID with its localized display name; both are
 * plain strings and may be null.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SoftwareUpdateContentDetails : IObvilixPluginResult
    {
        [DataMember]
        public string ContentUniqueID { get; set; }
        [DataMember]
        public string LocalizedDisplayName { get; set; }
    }
}

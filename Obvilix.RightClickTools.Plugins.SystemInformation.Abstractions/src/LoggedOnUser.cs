/*
 * Represents a user as name, domain and logon ID, all strings. Compare LoggedInUser, which holds a
 * SID instead.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions
{
    [DataContract]
    public class LoggedOnUser : IObvilixPluginResult
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Domain { get; set; }

        [DataMember]
        public string LogonId { get; set; }
    }
}

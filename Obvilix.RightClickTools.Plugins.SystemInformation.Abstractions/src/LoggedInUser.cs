/*
 * Represents a user as username, domain and SID strings. It is separate from LoggedOnUser, which
 * has a logon ID in place of a SID.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions
{
    [DataContract]
    public class LoggedInUser : IObvilixPluginResult
    {
        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Domain { get; set; }

        [DataMember]
        public string Sid { get; set; }
    }
}

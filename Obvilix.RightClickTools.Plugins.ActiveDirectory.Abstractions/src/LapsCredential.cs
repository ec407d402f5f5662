/*
 * Carries one local admin credential for a named computer, with user name, password and update
 * time.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions {

    [DataContract]
    public class LapsCredential : IObvilixPluginResult {

        [DataMember]
        public string ComputerName { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        [Sensitive]
        public string Password { get; set; }

        /// <summary>
        /// UpdateTime is text, not a DateTime, so its format is whatever the sender wrote.
        /// </summary>
        [DataMember]
        public string UpdateTime { get; set; }

    }
}

/*
 * Describes one user profile on a computer. InWMI, InRegistry and ProfilePathExists are
 * independent flags, so a profile can be present in one place and missing from another. Loaded is
 * text, and LastUsed may be null.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions
{
    [DataContract]
    public class UserProfile : IObvilixPluginResult
    {
        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Loaded { get; set; }

        [DataMember]
        public DateTime? LastUsed { get; set; }

        [DataMember]
        public bool InWMI { get; set; }

        [DataMember]
        public bool InRegistry { get; set; }

        [DataMember]
        public bool ProfilePathExists { get; set; }

        [DataMember]
        public string ProfilePath { get; set; }

        [DataMember]
        public string SID { get; set; }
    }
}

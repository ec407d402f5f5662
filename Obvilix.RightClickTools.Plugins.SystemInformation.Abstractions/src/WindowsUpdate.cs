/*
 * Describes one installed update: hotfix ID, description, caption and who installed it, all as
 * strings, plus an installation date that can be null.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions
{
    [DataContract]
    public class WindowsUpdate : IObvilixPluginResult
    {
        [DataMember]
        public string HotfixID { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public DateTime? InstalledOn { get; set; }

        [DataMember]
        public string InstalledBy { get; set; }

        [DataMember]
        public string Caption { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// A discovery method of a site (SMS_SCI_Component named SMS_*_DISCOVERY*).
    /// </summary>
    [DataContract]
    public class DiscoveryMethod : IObvilixPluginResult
    {
        [DataMember]
        public string ComponentName { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string SiteCode { get; set; }
        [DataMember]
        public bool Enabled { get; set; }
        [DataMember]
        public string Schedule { get; set; }
    }
}

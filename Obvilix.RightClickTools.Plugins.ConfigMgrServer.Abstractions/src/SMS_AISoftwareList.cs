using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// An inventoried software title of the Asset Intelligence catalog (SMS_AISoftwareList).
    /// </summary>
    [DataContract]
    public class SMS_AISoftwareList : IObvilixPluginResult
    {
        [DataMember]
        public uint? SoftwareID { get; set; }
        [DataMember]
        public string CommonName { get; set; }
        [DataMember]
        public string CommonPublisher { get; set; }
        [DataMember]
        public string CommonVersion { get; set; }
        [DataMember]
        public string CategoryName { get; set; }
        [DataMember]
        public string FamilyName { get; set; }
        [DataMember]
        public string Tag1Name { get; set; }
        [DataMember]
        public string Tag2Name { get; set; }
        [DataMember]
        public string Tag3Name { get; set; }
        [DataMember]
        public uint? InstallCount { get; set; }
        [DataMember]
        public AIState? State { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Asset Intelligence hardware requirements of a software title (SMS_AI_HardwareRequirements).
    /// </summary>
    [DataContract]
    public class SMS_AIHardwareRequirements : IObvilixPluginResult
    {
        [DataMember]
        public uint? ID { get; set; }
        [DataMember]
        public string SoftwareTitle { get; set; }
        [DataMember]
        public uint? MinCPU { get; set; }
        [DataMember]
        public uint? MinRAM { get; set; }
        [DataMember]
        public uint? MinDiskSpace { get; set; }
        [DataMember]
        public uint? MinDiskSize { get; set; }
        [DataMember]
        public bool? IsUserDefined { get; set; }
        [DataMember]
        public AIState? State { get; set; }
    }
}

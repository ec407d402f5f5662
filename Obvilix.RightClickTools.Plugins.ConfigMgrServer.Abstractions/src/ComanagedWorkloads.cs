using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// The co-management workloads of a device that are switched to Intune (SMS_Client_ComanagementState.ComgmtWorkloads).
    /// </summary>
    [DataContract]
    public class ComanagedWorkloads : IObvilixPluginResult
    {
        [DataMember]
        public string ResourceId { get; set; }
        [DataMember]
        public uint? ComgmtWorkloads { get; set; }
        [DataMember]
        public Dictionary<string, string> Workloads { get; set; }
    }
}

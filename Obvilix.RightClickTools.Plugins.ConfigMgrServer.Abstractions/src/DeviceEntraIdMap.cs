using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Maps an Entra ID (Microsoft Entra device ID) to the ConfigMgr device that carries it.
    /// </summary>
    [DataContract]
    public class DeviceEntraIdMap : IObvilixPluginResult
    {
        [DataMember]
        public string MeId { get; set; }
        [DataMember]
        public uint? ResourceID { get; set; }
        [DataMember]
        public string Name { get; set; }
    }
}

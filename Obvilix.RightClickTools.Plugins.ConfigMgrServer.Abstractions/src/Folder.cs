using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// A console folder (SMS_ObjectContainerNode).
    /// </summary>
    [DataContract]
    public class Folder : IObvilixPluginResult
    {
        [DataMember]
        public string ContainerNodeID { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string ParentContainerNodeID { get; set; }
        [DataMember]
        public uint? ObjectType { get; set; }
        [DataMember]
        public bool? SearchFolder { get; set; }
        [DataMember]
        public string FolderPath { get; set; }
    }
}

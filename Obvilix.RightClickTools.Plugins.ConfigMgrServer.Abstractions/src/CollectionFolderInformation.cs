using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// The console folder a collection is in.
    /// </summary>
    [DataContract]
    public class CollectionFolderInformation : IObvilixPluginResult
    {
        [DataMember]
        public string CollectionID { get; set; }
        [DataMember]
        public string CollectionName { get; set; }
        [DataMember]
        public uint? ContainerNodeID { get; set; }
        [DataMember]
        public string FolderName { get; set; }
        [DataMember]
        public string FolderPath { get; set; }
        [DataMember]
        public uint? ObjectType { get; set; }
    }
}

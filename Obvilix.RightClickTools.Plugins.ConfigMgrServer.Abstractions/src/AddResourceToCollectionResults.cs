using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Outcome of adding a device or user to (or removing it from) a collection, one per resource.
    /// </summary>
    [DataContract]
    public class AddResourceToCollectionResults : IObvilixPluginResult
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string ResourceID { get; set; }
        [DataMember]
        public string CollectionID { get; set; }
        [DataMember]
        public bool Success { get; set; }
        [DataMember]
        public string Message { get; set; }
    }
}

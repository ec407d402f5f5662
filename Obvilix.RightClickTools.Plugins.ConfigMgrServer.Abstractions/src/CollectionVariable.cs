using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// A collection variable (SMS_CollectionVariable of SMS_CollectionSettings).
    /// </summary>
    [DataContract]
    public class CollectionVariable : IObvilixPluginResult
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Value { get; set; }
        [DataMember]
        public bool Hidden { get; set; }
        [DataMember]
        public string CollectionID { get; set; }
    }
}

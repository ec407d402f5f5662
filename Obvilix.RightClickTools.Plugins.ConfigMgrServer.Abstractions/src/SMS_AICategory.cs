using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// An Asset Intelligence catalog category, family or label (SMS_AICategories).
    /// </summary>
    [DataContract]
    public class SMS_AICategory : IObvilixPluginResult
    {
        [DataMember]
        public uint? CategoryID { get; set; }
        [DataMember]
        public string CategoryName { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public uint? SoftwareCount { get; set; }
        [DataMember]
        public AIState? State { get; set; }
        [DataMember]
        public AICategoryType? Type { get; set; }
    }
}

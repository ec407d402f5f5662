using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// A power management configuration of a collection (SMS_PowerConfig of SMS_CollectionSettings).
    /// </summary>
    [DataContract]
    public class PowerPlan : IObvilixPluginResult
    {
        [DataMember]
        public string PeakName { get; set; }
        [DataMember]
        public string PeakDuration { get; set; }
        [DataMember]
        public string PeakStart { get; set; }
        [DataMember]
        public string PeakEnd { get; set; }
        [DataMember]
        public string NonPeakName { get; set; }
        [DataMember]
        public string WakeTime { get; set; }
        [DataMember]
        public string ApplySettings { get; set; }
        [DataMember]
        public string CollectionID { get; set; }
        [DataMember]
        public string CollectionName { get; set; }
    }
}

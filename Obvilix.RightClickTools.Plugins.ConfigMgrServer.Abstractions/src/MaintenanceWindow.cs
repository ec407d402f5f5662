using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// A maintenance (service) window of a collection (SMS_ServiceWindow).
    /// </summary>
    [DataContract]
    public class MaintenanceWindow : IObvilixPluginResult
    {
        /// <summary>
        /// SMS_ServiceWindow.ServiceWindowType.
        /// </summary>
        public enum WindowType
        {
            General = 1,
            Updates = 4,
            TaskSequences = 5
        }

        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public uint Duration { get; set; }
        [DataMember]
        public DateTime StartTime { get; set; }
        [DataMember]
        public WindowType Type { get; set; }
        [DataMember]
        public bool IsEnabled { get; set; }
        [DataMember]
        public bool IsGMT { get; set; }
        [DataMember]
        public string ServiceWindowSchedules { get; set; }
        [DataMember]
        public string CollectionID { get; set; }
        [DataMember]
        public string CollectionName { get; set; }
    }
}

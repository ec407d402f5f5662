using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Component Summarizer
    /// </summary>
    [DataContract]
    public class SMS_ComponentSummarizer : IObvilixPluginResult
    {
        /// <summary>
        /// State of the Availability of the Component
        /// </summary>
        [DataMember]
        public uint? AvailabilityState { get; set; }

        /// <summary>
        /// Name of the Component
        /// </summary>
        [DataMember]
        public string ComponentName { get; set; }

        /// <summary>
        /// The Component Type
        /// </summary>
        [DataMember]
        public string ComponentType { get; set; }

        /// <summary>
        /// Error Count
        /// </summary>
        [DataMember]
        public uint? Errors { get; set; }

        /// <summary>
        /// Heartbeat Interval Target
        /// </summary>
        [DataMember]
        public uint? HeartbeatInterval { get; set; }

        /// <summary>
        /// Info Count
        /// </summary>
        [DataMember]
        public uint? Infos { get; set; }

        /// <summary>
        /// DateTime of the Last Contact
        /// </summary>
        [DataMember]
        public DateTime? LastContacted { get; set; }

        /// <summary>
        /// Date of the Last Heartbeat
        /// </summary>
        [DataMember]
        public DateTime? LastHeartbeat { get; set; }

        /// <summary>
        /// Date the component was last started
        /// </summary>
        [DataMember]
        public DateTime? LastStarted { get; set; }

        /// <summary>
        /// Machine Name
        /// </summary>
        [DataMember]
        public string MachineName { get; set; }

        /// <summary>
        /// Next Scheduled Time for Run
        /// </summary>
        [DataMember]
        public DateTime? NextScheduledTime { get; set; }

        /// <summary>
        /// The Site Code of this Component resides on
        /// </summary>
        [DataMember]
        public string SiteCode { get; set; }

        /// <summary>
        /// Current State of the Component
        /// </summary>
        [DataMember]
        public ComponentSummarizerState? State { get; set; }

        /// <summary>
        /// Current Status of the Component
        /// </summary>
        [DataMember]
        public ComponentSummarizerStatus? Status { get; set; }

        /// <summary>
        /// Tally Interval
        /// </summary>
        [DataMember]
        public string TallyInterval { get; set; }

        /// <summary>
        /// Component Type
        /// </summary>
        [DataMember]
        public ComponentSummarizerType? Type { get; set; }

        /// <summary>
        /// Warning Count
        /// </summary>
        [DataMember]
        public uint? Warnings { get; set; }
    }
}

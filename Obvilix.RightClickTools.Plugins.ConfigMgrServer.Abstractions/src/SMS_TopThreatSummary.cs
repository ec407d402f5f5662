/*
 * Summarizes one threat for one collection: the threat's identity, its first, last and update
 * times, the allowed, excluded and restored flags, and the per-outcome device counts. Every value
 * is nullable, so an unreported field stays null rather than zero or false.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_TopThreatSummary : IObvilixPluginResult
    {
        #region PROPERTIES
        [DataMember]
        public string CollectionID { get; set; }

        [DataMember]
        public uint? CollectionMembers { get; set; }

        [DataMember]
        public string CollectionName { get; set; }

        /// <summary>
        /// The failed, infected, pending and remediated counts are independent stored values;
        /// nothing here checks them against CollectionMembers.
        /// </summary>
        [DataMember]
        public uint? FailedCount { get; set; }

        [DataMember]
        public DateTime? FirstDetectionTime { get; set; }

        [DataMember]
        public uint? InfectedCount { get; set; }

        [DataMember]
        public bool? IsAllowed { get; set; }

        [DataMember]
        public bool? IsExcluded { get; set; }

        [DataMember]
        public bool? IsRestored { get; set; }

        [DataMember]
        public DateTime? LastDetectionTime { get; set; }

        [DataMember]
        public DateTime? LastUpdateTime { get; set; }

        [DataMember]
        public uint? PendingCount { get; set; }

        [DataMember]
        public uint? RemediatedCount { get; set; }

        [DataMember]
        public uint? Severity { get; set; }

        [DataMember]
        public uint? ThreatCategoryID { get; set; }

        /// <summary>
        /// ThreatID is a ulong, the only 64-bit unsigned field here, so narrowing it to uint or int
        /// can overflow.
        /// </summary>
        [DataMember]
        public ulong? ThreatID { get; set; }

        [DataMember]
        public string ThreatName { get; set; }
        #endregion
    }
}

/*
 * Serializable data contracts for a named, typed trend tied to a scheduled task. It holds
 * snapshots, each recording one integer count per data-point type at its creation time, plus
 * optional client-side filters given as filter-type and string-value pairs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.TaskScheduler.Abstractions;

namespace Obvilix.Core.Plugins.Administration.Abstractions
{
    [Obsolete("Model moved to Product RightClickTools")]
    [DataContract]
    public class Trend
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        [Obsolete("Model moved to Product RightClickTools")]
        public ActionExecutionGroupType Type { get; set; }

        [DataMember]
        public virtual ScheduledTask ScheduledTask { get; set; }

        [DataMember]
        public List<TrendSnapshot> Snapshots { get; set; } = new List<TrendSnapshot>();

        /// <summary>
        /// Unlike Snapshots, this has no initializer, so it stays null until set.
        /// </summary>
        [DataMember]
        public List<Tuple<ClientSideFilterType, string>> ClientSideFilters { get; set; }
    }

    [Obsolete("Model moved to Product RightClickTools")]
    [DataContract]
    public class TrendSnapshot
    {
        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public int? TrendID { get; set; }

        [DataMember]
        public DateTime Created { get; set; }

        /// <summary>
        /// Keys are unique, so each data-point type holds at most one count per snapshot.
        /// </summary>
        [DataMember]
        public Dictionary<TrendDataPointType, int> TrendData { get; set; }
    }
}

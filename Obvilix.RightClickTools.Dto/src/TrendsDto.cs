/*
 * Trend ties a snapshot configuration to its optional scheduled task, its client-side filters and
 * the list of snapshots taken so far. Each TrendSnapshot points at the action execution group that
 * produced it and stores one integer count per TrendDataPointType.
 */
#region using

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.TaskScheduler.Abstractions;

#endregion

namespace Obvilix.RightClickTools.Dto
{
	[DataContract]
	public class Trend
	{
		/// <summary>
		/// Only Snapshots is created here; ClientSideFilters stays null until it is assigned.
		/// </summary>
		public Trend()
		{
			this.Snapshots = new List<TrendSnapshot>();
		}

		[DataMember]
		public int SnapshotConfigId { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public ActionExecutionGroupType Type { get; set; }

		[DataMember]
		public virtual ScheduledTask ScheduledTask { get; set; }

		[DataMember]
		public int? ScheduledTaskID { get; set; }

		[DataMember]
		public List<ClientSideFilter> ClientSideFilters { get; set; }

		[DataMember]
		public List<TrendSnapshot> Snapshots { get; set; }
	}

	[DataContract]
	public class TrendSnapshot
	{
		[DataMember]
		public long ActionExecutionGroupId { get; set; }

		[DataMember]
		public int SnapshotConfigId { get; set; }
		[DataMember]
		public DateTime Created { get; set; }
		[DataMember]
		public Dictionary<TrendDataPointType, int> TrendData { get; set; }
	}
}

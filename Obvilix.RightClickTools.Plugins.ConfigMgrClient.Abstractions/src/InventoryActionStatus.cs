/*
 * Records the status of one inventory action: its ID, when the last cycle started, the last report
 * date, and the last major and minor report versions, all of them nullable.
 */
using System;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{
	[DataContract]
	public class InventoryActionStatus : IObvilixPluginResult
	{
		[DataMember]
		public string InventoryActionID { get; set; }

		[DataMember]
		public DateTime? LastCycleStartedDate { get; set; }

		[DataMember]
		public int? LastMajorReportVersion { get; set; }

		[DataMember]
		public int? LastMinorReportVersion { get; set; }

		[DataMember]
		public DateTime? LastReportDate { get; set; }
	}
}

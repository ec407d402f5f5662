/*
 * Carries one service window as a serializable plugin result: an ID, optional start time, end time
 * and duration, and a Type that, unlike the other members, is not declared nullable.
 */
using System;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{

[DataContract]
	public class CCM_ServiceWindow : IObvilixPluginResult
	{
		[DataMember]
		public uint? Duration { get; set; }

		[DataMember]
		public DateTime? EndTime { get; set; }

		[DataMember]
		public string ID { get; set; }

		[DataMember]
		public DateTime? StartTime { get; set; }

		[DataMember]
		public ServiceWindowType Type { get; set; }
	}
}

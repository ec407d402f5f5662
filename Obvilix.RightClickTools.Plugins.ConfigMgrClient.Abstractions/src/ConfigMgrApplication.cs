/*
 * Describes one application entry for a computer, with state, size, progress, deadline and
 * publisher details, as a plugin result.
 */
using System;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{
	public class ConfigMgrApplication : IObvilixPluginResult
	{
		[DataMember]
		public string ComputerName { get; set; }

		[DataMember]
		public string DisplayName { get; set; }

		[DataMember]
		public string InstallState { get; set; }

		[DataMember]
		public uint? ContentSize { get; set; }

		[DataMember]
		public uint? PercentComplete { get; set; }

		[DataMember]
		public string Version { get; set; }

		/// <summary>
		/// Required is text, not a flag, so any value set is stored without interpretation.
		/// </summary>
		[DataMember]
		public string Required { get; set; }

		/// <summary>
		/// MachineTarget and RestartRequired are non-nullable bools, so an unset value reads false,
		/// while the numeric and date members here can be null.
		/// </summary>
		[DataMember]
		public bool MachineTarget { get; set; }

		[DataMember]
		public DateTime? Deadline { get; set; }

		[DataMember]
		public DateTime? LastEvaluated { get; set; }

		[DataMember]
		public string Publisher { get; set; }

		[DataMember]
		public DateTime? DatePublished { get; set; }

		[DataMember]
		public bool RestartRequired { get; set; }

		[DataMember]
		public string Icon { get; set; }

		[DataMember]
		public uint? ErrorCode { get; set; }
	}
}

/*
 * Names a task sequence by ID and name. Consumers reading DisplayNameAttribute label
 * TaskSequenceName as "PackageNames", while it serializes as TaskSequenceName.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{
	[DataContract]
	public class TaskSequence : IObvilixPluginResult
	{
		[DisplayName("PackageNames")]
		[DataMember]
		public string TaskSequenceName { get; set; }

		[DataMember]
		public string TaskSequenceID { get; set; }
	}
}

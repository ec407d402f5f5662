/*
 * Describes one deployment by IDs, name, task sequence flag and packages.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{
	[DataContract]
	public class Deployment : IObvilixPluginResult
	{
		[DataMember]
		public string DeploymentID { get; set; }

		[DataMember]
		public string PackageID { get; set; }

		/// <summary>
		/// Starts as an empty list so a fresh instance can be added to directly, though the setter
		/// still accepts null.
		/// </summary>
		[DataMember]
		public List<Package> PackageList { get; set; } = new List<Package>();

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public bool IsTaskSequence { get; set; }
	}
}

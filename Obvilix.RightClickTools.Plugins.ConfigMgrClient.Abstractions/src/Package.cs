/*
 * Identifies a package by ID and name; Deployment.PackageList and CCM_Program.Dependencies hold
 * these.
 */
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{
	[DataContract]
	public class Package : IObvilixPluginResult
	{
		[DataMember]
		public string PackageID { get; set; }

		[DataMember]
		public string Name { get; set; }
	}
}

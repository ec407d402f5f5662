/*
 * Describes one boundary group by display name, site assignment and description; the DisplayName
 * attribute gives the property the label it already has as its name.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{
	[DataContract]
	public class ConfigMgrBoundaryGroup : IObvilixPluginResult
	{

		[DisplayName("DisplayName")]
		[DataMember]
		public string DisplayName { get; set; }

		[DataMember]
		public string SiteAssignment { get; set; }

		[DataMember]
		public string Description { get; set; }
	}
}

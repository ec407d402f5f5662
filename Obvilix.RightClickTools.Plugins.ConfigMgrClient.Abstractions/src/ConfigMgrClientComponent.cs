/*
 * Describes one client component by name, version and enabled state as a plugin result.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{
	[DataContract]
	public class ConfigMgrClientComponent : IObvilixPluginResult
	{
		[DataMember]
		public string DisplayName { get; set; }

		/// <summary>
		/// Labelled "Version" for display while the serialized name stays ComponentVersion; the
		/// value is a System.Version, not text.
		/// </summary>
		[DisplayName("Version")]
		[DataMember]
		public Version ComponentVersion { get; set; }

		[DataMember]
		public string Enabled { get; set; }
	}
}

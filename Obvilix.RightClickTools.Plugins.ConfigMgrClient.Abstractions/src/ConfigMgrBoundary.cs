/*
 * Describes one boundary with its type, description, group count, creation date and numeric ID as
 * a serializable plugin result.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{
	[DataContract]
	public class ConfigMgrBoundary : IObvilixPluginResult
	{

		/// <summary>
		/// Code that reads labels through DisplayNameAttribute sees "DisplayName" for this
		/// property, while its DataMember name remains Boundary.
		/// </summary>
		[DisplayName("DisplayName")]
		[DataMember]
		public string Boundary { get; set; }

		[DataMember]
		public string Type { get; set; }

		[DataMember]
		public string Description { get; set; }

		[DataMember]
		public uint GroupCount { get; set; }

		[DataMember]
		public DateTime DateCreated { get; set; }

		[DataMember]
		public uint BoundaryID { get; set; }
	}
}

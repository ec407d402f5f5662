/*
 * Describes one item in a content cache as a serializable plugin result.
 */
using System;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{
	[DataContract]
	public class CacheContentItem : IObvilixPluginResult
	{
		[DataMember]
		public string ContentID { set; get; }

		[DataMember]
		public string CacheID { set; get; }

		[DataMember]
		public uint? Size { get; set; }

		[DataMember]
		public string Version { get; set; }

		[DataMember]
		public DateTime? LastUsed { get; set; }

		[DataMember]
		public string Location { get; set; }

		/// <summary>
		/// Persistent is a plain bool, so an item never set reads false, whereas Size and LastUsed
		/// can be null.
		/// </summary>
		[DataMember]
		public bool Persistent { get; set; }
	}
}

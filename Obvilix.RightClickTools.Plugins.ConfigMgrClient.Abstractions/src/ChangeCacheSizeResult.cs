/*
 * Reports a cache size before and after a change; both are non-nullable uint, so an unset size
 * reads 0.
 */
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{
	[DataContract]
	public class ChangeCacheSizeResult : IObvilixPluginResult
	{
		[DataMember]
		public uint CurrentSize { get; set; }

		[DataMember]
		public uint NewSize { get; set; }
	}
}

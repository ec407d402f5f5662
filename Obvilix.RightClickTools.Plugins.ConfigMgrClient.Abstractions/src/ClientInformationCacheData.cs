/*
 * Carries a cache path and size figures as doubles. Nothing here computes AvailableCacheSpace or
 * PercentCacheUsed from MaxSize and UsedCacheSpace, so their consistency rests on whoever fills
 * them.
 */
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{
	[DataContract]
	public class ClientInformationCacheData : IObvilixPluginResult
	{
		[DataMember]
		public string CachePath { get; set; }

		[DataMember]
		public double MaxSize { get; set; }

		[DataMember]
		public double UsedCacheSpace { get; set; }

		[DataMember]
		public double AvailableCacheSpace { get; set; }

		[DataMember]
		public double PercentCacheUsed { get; set; }
	}
}

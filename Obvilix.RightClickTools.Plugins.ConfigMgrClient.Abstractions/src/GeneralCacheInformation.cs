/*
 * Carries a cache path and maximum size, the same two members that ClientInformationCacheData
 * carries alongside its usage figures.
 */
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{
	[DataContract]
	public class GeneralCacheInformation : IObvilixPluginResult
	{
		[DataMember]
		public string CachePath { get; set; }

		[DataMember]
		public double MaxSize { get; set; }
	}
}

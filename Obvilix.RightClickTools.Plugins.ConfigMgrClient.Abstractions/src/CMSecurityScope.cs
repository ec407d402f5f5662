/*
 * Pairs a category ID with its name as a serializable plugin result; both are plain strings and
 * neither is checked.
 */
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{
	[DataContract]
	public class CMSecurityScope : IObvilixPluginResult
	{
		[DataMember]
		public string CategoryID { get; set; }

		[DataMember]
		public string CategoryName { get; set; }
	}
}

using System;
using System.Runtime.Serialization;

namespace EvviBex.Models
{
	/// <summary>
	/// Known to the configurator service contract only: no node reads or writes its settings, so
	/// it carries just the kind stored with it.
	/// </summary>
	[DataContract]
	public class PortalConfigurationIdData : IModelData
	{
		[DataMember]
		public Guid ModelType { get; set; }
	}
}

/*
 * Serializable server name, port and URL, held as separate values; nothing here derives one from
 * another. Tagged with a per-class ModelType GUID.
 */
using System;
using System.Runtime.Serialization;

namespace EvviBex.Models
{
	[DataContract]
	public class ObvilixServerInstallServerName : IModelData
	{
		[DataMember]
		public Guid ModelType
		{
			get => this._modelType;

			set => this._modelType = value;
		}

		[DataMember]
		public string ServerName { get; set; }

		[DataMember]
		public int Port { get; set; }

		[DataMember]
		public string Url { get; set; }

		private Guid _modelType = Guid.Parse("9BEFFDDA-84A8-41EF-AF03-9B272E85FE2C");
	}
}

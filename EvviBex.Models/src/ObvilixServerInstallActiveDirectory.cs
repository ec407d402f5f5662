/*
 * Serializable settings holding a domain name and an FQDN flag. ModelType defaults to a per-class
 * GUID that deserialization may overwrite.
 */
using System;
using System.Runtime.Serialization;

namespace EvviBex.Models
{
	[DataContract]
	public class ObvilixServerInstallActiveDirectory: IModelData
	{
		[DataMember]
		public Guid ModelType
		{
			get => this._modelType;

			set => this._modelType = value;
		}

		[DataMember]
		public string Domain { get; set; }

		[DataMember]
		public bool UseFqdn { get; set; }

		private Guid _modelType = Guid.Parse("DAECD271-D9A5-42FE-A37D-085505E4160C");
	}
}

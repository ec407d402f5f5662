/*
 * Serializable site server, site code and domain strings under a per-class ModelType GUID. None of
 * them is validated here.
 */
using System;
using System.Runtime.Serialization;

namespace EvviBex.Models
{
	[DataContract]
	public class ObvilixServerInstallMobile: IModelData
	{
		[DataMember]
		public Guid ModelType
		{
			get => this._modelType;

			set => this._modelType = value;
		}

		[DataMember]
		public string SiteServer { get; set; }

		[DataMember]
		public string SiteCode { get; set; }

		[DataMember]
		public string Domain { get; set; }

		private Guid _modelType = Guid.Parse("ae7dfc11-6321-4b29-8ce8-8b333bf5859a");
	}
}

/*
 * Serializable site server, site code, WolPort and FQDN flag under a per-class ModelType GUID. No
 * value is validated here; WolPort is kept as given.
 */
using System;
using System.Runtime.Serialization;

namespace EvviBex.Models
{
	[DataContract]
	public class ObvilixServerInstallConfigMgrPlugin : IModelData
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
		public int WolPort { get; set; }

		[DataMember]
		public bool UseFqdn { get; set; }

		private Guid _modelType = Guid.Parse("D20DC2B1-1809-4431-813C-EBAB5CE56971");
	}
}

/*
 * Serializable model with no settings beyond its ModelType, which defaults to a per-class GUID.
 */
using System;
using System.Runtime.Serialization;

namespace EvviBex.Models
{
	[DataContract]
	public class ObvilixServerInstallImportLicense : IModelData
	{
		[DataMember]
		public Guid ModelType
		{
			get => this._modelType;

			set => this._modelType = value;
		}

		private Guid _modelType = Guid.Parse("83A6096B-5039-4EA1-8716-2E765DDEB3BB");
	}
}

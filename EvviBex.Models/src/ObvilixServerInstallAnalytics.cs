/*
 * Serializable UseAnalytics flag, tagged with a per-class ModelType GUID that deserialization may
 * overwrite.
 */
using System;
using System.Runtime.Serialization;

namespace EvviBex.Models
{
	[DataContract]
	public class ObvilixServerInstallAnalytics: IModelData
	{
		[DataMember]
		public Guid ModelType
		{
			get => this._modelType;

			set => this._modelType = value;
		}

		[DataMember]
		public bool UseAnalytics { get; set; }

		private Guid _modelType = Guid.Parse("464CD2FE-57DF-458F-A5EB-272EA7517270");
	}
}

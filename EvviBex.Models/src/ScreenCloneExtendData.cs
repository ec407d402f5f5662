/*
 * Serializable wrapper around one Topology value, tagged with a per-class ModelType GUID.
 */
using System;
using System.Runtime.Serialization;

namespace EvviBex.Models
{
	[DataContract]
	public class ScreenCloneExtendData : IModelData
	{
		[DataMember]
		public Guid ModelType
		{
			get => this._modelType;

			set => this._modelType = value;
		}

		[DataMember]
		public Topology Topology { get; set; }

		private Guid _modelType = Guid.Parse("3A954EDE-03E6-4452-9D29-D96DE8A2ED88");
	}
}

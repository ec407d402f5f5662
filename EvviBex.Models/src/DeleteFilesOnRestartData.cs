using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace EvviBex.Models
{
	[DataContract]
	[KnownType(typeof(LocalFileData))]
	[KnownType(typeof(AutoLoginUserLocalFileData))]
	public class DeleteFilesOnRestartData : IModelData
	{
		[DataMember]
		public Guid ModelType
		{
			get => this._modelType;

			set => this._modelType = value;
		}

		[DataMember]
		public List<ILocalFileData> FilesToDelete { get; set; }

		private Guid _modelType = Guid.Parse("03299EB1-1A33-42F5-9555-23599F271B11");
	}
}

/*
 * Serializable idle-restart options: two independent flags and a Timeout stored as an unsigned
 * 32-bit value, so it cannot be negative. Tagged with a per-class ModelType GUID.
 */
using System;
using System.Runtime.Serialization;

namespace EvviBex.Models
{
	[DataContract]
	public class RestartOnIdleData: IModelData
	{
		[DataMember]
		public Guid ModelType
		{
			get => this._modelType;
			
			set => this._modelType = value;
		}

		[DataMember]
		public bool RestartAllUsersOnIdle { get; set; }

		[DataMember]
		public bool RestartAutologinUserOnIdle { get; set; }

		[DataMember]
		public UInt32 Timeout { get; set; }

		private Guid _modelType = Guid.Parse("07241528-C950-4365-ACFC-A5AC0CAECAA6");
	}
}

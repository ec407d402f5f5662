using System;
using System.Runtime.Serialization;

namespace EvviBex.Models
{
	/// <summary>
	/// Model of the audio node (GUID taken from the lab-manager wizard's page list). No settings of
	/// it are read or written anywhere in the suite, so it carries only its kind.
	/// </summary>
	[DataContract]
	public class AudioData : IModelData
	{
		[DataMember]
		public Guid ModelType
		{
			get => this._modelType;

			set => this._modelType = value;
		}

		private Guid _modelType = Guid.Parse("5A09D386-D949-463D-955D-344AB84A7E4D");
	}
}

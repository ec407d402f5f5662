using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace EvviBex.Models
{
	/// <summary>
	/// Key remappings as (from, to) pairs of scan codes.
	/// </summary>
	[DataContract]
	public class KeyboardRemappingData : IModelData
	{
		[DataMember]
		public Guid ModelType
		{
			get => this._modelType;

			set => this._modelType = value;
		}

		[DataMember]
		public IList<Tuple<ScancodeKey, ScancodeKey>> Mappings { get; set; }

		private Guid _modelType = Guid.Parse("A9C7CDCC-A378-4177-85DC-9B5DF3DC9437");

		public KeyboardRemappingData()
		{
			this.Mappings = new List<Tuple<ScancodeKey, ScancodeKey>>();
		}
	}
}

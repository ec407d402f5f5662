/*
 * Serializable time zone choice and NTP settings under a per-class ModelType GUID. The primary and
 * secondary server strings are kept whatever EnableNtp holds.
 */
using System;
using System.Runtime.Serialization;

namespace EvviBex.Models
{
	[DataContract]
	public class TimeZoneData : IModelData
	{
		[DataMember]
		public Guid ModelType
		{
			get => this._modelType;

			set => this._modelType = value;
		}
		[DataMember]
		public TimeZone TimeZoneId { get; set; }

		[DataMember]
		public bool EnableNtp { get; set; }

		[DataMember]
		public string PrimaryNtp { get; set; }

		[DataMember]
		public string SecondaryNtp { get; set; }
		
		private Guid _modelType = Guid.Parse("25665AB7-84CD-441E-872C-EE29FEB8CDB3");
	}
}

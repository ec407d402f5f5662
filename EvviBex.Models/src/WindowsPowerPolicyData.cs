/*
 * Carries a power plan as a WCF data contract: the GUID of the scheme to make active, plus a list
 * of single settings, each addressed by scheme, subgroup and setting GUIDs held as strings
 * together with a value index. ModelType is backed by a serialized field with a fixed default
 * GUID, as in the other models.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace EvviBex.Models
{
	[DataContract]
	public class WindowsPowerPolicyData : IModelData
	{
		[DataContract]
		public class PowerPolicySetting
		{
			[DataMember]
			public string PowerType { get; set; }

			[DataMember]
			public string SchemeGuid { get; set; }

			[DataMember]
			public string SubGuid { get; set; }

			[DataMember]
			public string SettingGuid { get; set; }

			[DataMember]
			public string SettingIdex { get; set; }
		}

		[DataMember]
		public string ActiveSchemeGuid { get; set; }

		[DataMember]
		public List<PowerPolicySetting> PowerPolicySettings { get; set; }

		[DataMember]
		public Guid ModelType
		{
			get
			{
				return _modelType;
			}
			set
			{
				_modelType = value;
			}
		}

		[DataMember]
		private Guid _modelType = Guid.Parse("4d1d69ce-64bd-4547-9b26-3126446c1619");
	}
}

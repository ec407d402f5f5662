/*
 * Holds firewall settings as a WCF data contract: on/off switches for the private, public and
 * domain profiles, a list of rule group names to enable and a list of individual rules whose
 * fields are free-form strings and flags. ModelType only reads and writes a serialized backing
 * field that starts at a fixed GUID.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace EvviBex.Models
{
	[DataContract]
	class WindowsFirewallModelData : IModelData
	{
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
		public bool PrivateProfileStateEnabled { get; set; }

		[DataMember]
		public bool PublicProfileStateEnabled { get; set; }

		[DataMember]
		public bool DomainProfileStateEnabled { get; set; }

		[DataMember]
		public List<string> FirewallGroupsToEnable { get; set; }

		[DataMember]
		public List<WindowsFirewallRule> WindowsFirewallRules { get; set; }

		[DataContract]
		public class WindowsFirewallRule
		{
			[DataMember]
			public string Name { get; set; }

			[DataMember]
			public string Direction { get; set; }

			[DataMember]
			public string Action { get; set; }

			[DataMember]
			public bool Enable { get; set; }

			[DataMember]
			public string Protocol { get; set; }

			[DataMember]
			public string LocalPort { get; set; }
		}

		/// <summary>
		/// DataContractSerializer skips field initializers, so this default holds only for
		/// instances made with new; deserialized instances get the stored value because the field
		/// is itself a data member.
		/// </summary>
		[DataMember]
		private Guid _modelType = Guid.Parse("26a97597-a3bf-4613-9888-0c30a32668f0");
	}
}

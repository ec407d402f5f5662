/*
 * Data contracts for a group of action executions: its jobs, client-side filters, execution sets
 * and action input sets. From its input sets the group builds a read-only DisplayParameters map.
 * Each input set works out whether it is AD, Memcm or MBAM from its first recognized parameter
 * name. GetDisplayParameters then keys the group's input sets by domain, "provider(sitecode)" or
 * SQL server in a first pass. In a second pass it appends each set's other inputs to that key's
 * entry, stripping double quotes from every value first.
 */
#region using

using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Dto;

#endregion

namespace Obvilix.RightClickTools.Dto
{
	[DataContract]
	public class ActionExecutionGroupDto
	{
		/// <summary>
		/// All four lists start empty, so a group built here can be enumerated, including by
		/// GetDisplayParameters, without null checks.
		/// </summary>
		public ActionExecutionGroupDto()
		{
			Jobs = new List<ActionExecutionJob>();
			ClientSideFilters = new List<ClientSideFilterDto>();
            ActionExecutionSets = new List<ActionExecutionSetDto>();
			ObvilixActionInputSets = new List<ObvilixActionInputSetDto>();
        }
		
		[DataMember]
		public long ID { get; set; }

		[DataMember]
		public System.DateTime Created { get; set; }

        [DataMember]
		public string Name { get; set; }

        [DataMember]
		public int SnapshotConfigID { get; set; }

		[DataMember]
		public ActionExecutionGroupType Type { get; set; }

		/// <summary>
		/// There is no setter and no stored value; every read runs GetDisplayParameters again and
		/// returns a new dictionary, so edits to the returned map are not kept.
		/// </summary>
		[DataMember]
		public Dictionary<string, DisplayParametersDto> DisplayParameters
		{
			get { return GetDisplayParameters(); }
		}

		[DataMember] 
		public List<ActionExecutionJob> Jobs { get; set; }

		[DataMember]
		public List<ClientSideFilterDto> ClientSideFilters { get; set; }

		[DataMember]
		public List<ActionExecutionSetDto> ActionExecutionSets { get; set; }

		[DataMember]
		public List<ObvilixActionInputSetDto> ObvilixActionInputSets { get; set; }

		/// <summary>
		/// The first pass creates one entry per distinct connection key and the second fills it, so
		/// several input sets that name the same domain, provider/site pair or SQL server merge
		/// into one entry. A set whose key input is absent or has a null value gets no entry and is
		/// skipped in both passes.
		/// </summary>
		private Dictionary<string, DisplayParametersDto> GetDisplayParameters()
		{
			Dictionary<string, DisplayParametersDto> targetingData = new Dictionary<string, DisplayParametersDto>();

			foreach (ObvilixActionInputSetDto set in ObvilixActionInputSets)
			{
				string key;
				string memcmKey;
				string mbamKey;

				switch (set.ServiceConnectionType)
				{
					case ServiceConnectionType.AD:
						// The key is the value of the first input whose name lower-cases to
						// "domain", with quotes removed, so "\"corp.local\"" becomes corp.local;
						// it is null when no such input exists or its value is null.
						key = set.ActionInputs.Where(i => i.InputParameterName.ToLower() == "domain").FirstOrDefault()?.InputParameterValue?.Replace("\"", "");

						// When a key repeats, only the first set creates the entry, so that set's
						// ServiceConnectionType is the one recorded.
						if (key != null && !targetingData.Any(d => d.Key == key))
						{
							targetingData.Add(key, new DisplayParametersDto { ServiceConnectionType = set.ServiceConnectionType, DisplayParameterValues = new List<Dictionary<string, string>>() });
						}
						break;
					case ServiceConnectionType.Memcm:
						string SMS_Provider = set.ActionInputs.Where(i => i.InputParameterName.ToLower() == "smsprovider").FirstOrDefault()?.InputParameterValue?.Replace("\"", "");
						string SITE_Code = set.ActionInputs.Where(i => i.InputParameterName.ToLower() == "sitecode").FirstOrDefault()?.InputParameterValue?.Replace("\"", "");
						// For example, provider sccm01 and site code P01 give the key
						// "sccm01(P01)"; the string is built even when a part is null, but the
						// null check below stops it from being added.
						memcmKey = $"{SMS_Provider}({SITE_Code})";

						if (SMS_Provider != null && SITE_Code != null && !targetingData.Any(d => d.Key == memcmKey))
						{
							// Unlike AD and MBAM entries, a Memcm entry stores its own key parts
							// as its first two name/value pairs.
							List<Dictionary<string, string>> parameters = new List<Dictionary<string, string>>();
							parameters.Add(new Dictionary<string, string> { { "SmsProvider", SMS_Provider } });
							parameters.Add(new Dictionary<string, string> { { "SiteCode", SITE_Code } });
							targetingData.Add(memcmKey, new DisplayParametersDto { ServiceConnectionType = set.ServiceConnectionType, DisplayParameterValues = parameters });
						}
						break;
					case ServiceConnectionType.MBAM:
						// MBAM entries are keyed on the quote-stripped value of the "sqlserver"
						// input.
						mbamKey = set.ActionInputs.Where(i => i.InputParameterName.ToLower() == "sqlserver").FirstOrDefault()?.InputParameterValue?.Replace("\"", "");

						if (mbamKey != null && !targetingData.Any(d => d.Key == mbamKey))
						{
							targetingData.Add(mbamKey, new DisplayParametersDto { ServiceConnectionType = set.ServiceConnectionType, DisplayParameterValues = new List<Dictionary<string, string>>() });
						}
						break;
				}
			}

			foreach (ObvilixActionInputSetDto set in ObvilixActionInputSets)
			{
				string key;
				DisplayParametersDto adDisplayParameters;
				string memcmKey;
				DisplayParametersDto memcmDisplayParameters;
				string mbamKey;
				DisplayParametersDto mbamDisplayParameters;

				switch (set.ServiceConnectionType)
				{
					case ServiceConnectionType.AD:
						
						key = set.ActionInputs.Where(i => i.InputParameterName.ToLower() == "domain").FirstOrDefault()?.InputParameterValue?.Replace("\"", "");

						if (key != null && targetingData.TryGetValue(key, out adDisplayParameters))
						{
							// The domain input is left out because it is already the dictionary
							// key.
							foreach (ObvilixActionInputDto param in set.ActionInputs.Where(i => i.InputParameterName.ToLower() != "domain"))
							{
								if (param.InputParameterValue != null)
								{
									// A name/value pair is skipped when an entry with that name
									// and that stripped value already exists. Each entry holds one
									// pair, so checking key and value separately still matches the
									// pair.
									if (!adDisplayParameters.DisplayParameterValues.Any(p => p.ContainsKey(param.InputParameterName) && p.ContainsValue(param.InputParameterValue.Replace("\"", ""))))
									{
										adDisplayParameters.DisplayParameterValues.Add(new Dictionary<string, string> { { param.InputParameterName, param.InputParameterValue.Replace("\"", "") } });
										// A non-empty AD path also adds an "OU" entry taken from
										// its first component, so "OU=Sales,DC=corp,DC=local" adds
										// OU = Sales.
										if (param.InputParameterName.ToLower() == "adpath" && param.InputParameterValue.Replace("\"", "").Length > 0)
										{
											adDisplayParameters.DisplayParameterValues.Add(new Dictionary<string, string> { 
											{ 
												"OU", param.InputParameterValue.Replace("\"", "").Split(',')[0].Split('=')[1]
											} });
										}
									}
								}
							}
						}

						break;
					case ServiceConnectionType.Memcm:
						string SMS_Provider = set.ActionInputs.Where(i => i.InputParameterName.ToLower() == "smsprovider").FirstOrDefault()?.InputParameterValue?.Replace("\"", "");
						string SITE_Code = set.ActionInputs.Where(i => i.InputParameterName.ToLower() == "sitecode").FirstOrDefault()?.InputParameterValue?.Replace("\"", "");
						memcmKey = $"{SMS_Provider}({SITE_Code})";

						if (SMS_Provider != null && SITE_Code != null && targetingData.TryGetValue(memcmKey, out memcmDisplayParameters))
						{
							// Provider and site code are excluded here because the first pass
							// already stored them.
							foreach (ObvilixActionInputDto param in set.ActionInputs.Where(i => i.InputParameterName.ToLower() != "smsprovider" && i.InputParameterName.ToLower() != "sitecode"))
							{
								if (param.InputParameterValue != null && !memcmDisplayParameters.DisplayParameterValues.Any(p => p.ContainsKey(param.InputParameterName) && p.ContainsValue(param.InputParameterValue.Replace("\"", ""))))
								{
									memcmDisplayParameters.DisplayParameterValues.Add(new Dictionary<string, string> { { param.InputParameterName, param.InputParameterValue.Replace("\"", "") } });
								}
							}
						}
						break;
					case ServiceConnectionType.MBAM:
						mbamKey = set.ActionInputs.Where(i => i.InputParameterName.ToLower() == "sqlserver").FirstOrDefault()?.InputParameterValue?.Replace("\"", "");

						if (mbamKey != null && targetingData.TryGetValue(mbamKey, out mbamDisplayParameters))
						{
							// The SQL server input is excluded because it is the key; all other
							// non-null inputs are merged with the same duplicate check as AD.
							foreach (ObvilixActionInputDto param in set.ActionInputs.Where(i => i.InputParameterName.ToLower() != "sqlserver"))
							{
								if (param.InputParameterValue != null && !mbamDisplayParameters.DisplayParameterValues.Any(p => p.ContainsKey(param.InputParameterName) && p.ContainsValue(param.InputParameterValue.Replace("\"", ""))))
								{
									mbamDisplayParameters.DisplayParameterValues.Add(new Dictionary<string, string> { { param.InputParameterName, param.InputParameterValue.Replace("\"", "") } });
								}
							}
						}
						break;
				}
			}

			return targetingData;
		}
    }

	[DataContract]
	public class ActionExecutionJob
    {

		[DataMember]
		public long ActionExecutionID { get; set; }

		[DataMember]
		public string JobID { get; set; }

		[DataMember]
		public string Plugin { get; set; }

		[DataMember]
		public string Action { get; set; }

		[DataMember]
		public bool IsComplete { get; set; }
	}

	[DataContract]
	public class ActionExecutionSetDto
	{
		[DataMember]
		public long ActionExecutionGroupID { get; set; }

		[DataMember]
		public long ActionExecutionID { get; set; }
	}

	/// <summary>
	/// DisplayParameterValues is a list of one-entry dictionaries rather than one dictionary, so
	/// the same parameter name can appear several times with different values.
	/// </summary>
	[DataContract]
	public class DisplayParametersDto
    {
        [DataMember]
        public ServiceConnectionType ServiceConnectionType { get; set; }
        [DataMember]
        public List<Dictionary<string, string>> DisplayParameterValues { get; set; }
    }

    [DataContract]
    public class ClientServiceConnectionDto
    {
        [DataMember]
        public int ClientServiceConnectionID { get; set; } // ClientServiceConnectionID (type: int)
        [DataMember]
        public int? MbamServiceConnectionID { get; set; } // MbamServiceConnectionID (type: int)
        [DataMember]
        public int? MemcmServiceConnectionID { get; set; } // MemcmServiceConnectionID (type: int)
        [DataMember]
        public int? AdServiceConnectionID { get; set; } // AdServiceConnectionID (type: int)
    }

    [DataContract]
	public class ClientSideFilterDto
	{
		[DataMember]
		public ClientSideFilterType Type { get; set; }

		[DataMember]
		public string Value { get; set; }

		[DataMember]
		public int? ServiceConnectionID { get; set; }
	}

	[DataContract]
	public class ObvilixActionInputDto
	{
		[DataMember]
		public string InputParameterName { get; set; }

		[DataMember]
		public string InputParameterValue { get; set; }
	}

	[DataContract]
	public class ObvilixActionInputSetDto
	{
		[DataMember]
		public int ObvilixActionInputSetId { get; set; }

        [DataMember]
        public int SnapshotConfigId { get; set; }

        [DataMember]
        public List<ObvilixActionInputDto> ActionInputs { get; set; }
        

        /// <summary>
        /// The inputs are scanned in order and the first recognized name decides the type, so
        /// inputs [collectionid, domain] give Memcm. Names are compared lower-cased, so "SiteCode"
        /// and "sitecode" match alike.
        /// </summary>
        [DataMember]
        public ServiceConnectionType ServiceConnectionType
        {
            get
            {
                foreach(ObvilixActionInputDto input in ActionInputs)
                {
                    switch (input.InputParameterName.ToLower())
                    {
                        case "domain":
                        case "adpath":
                            return ServiceConnectionType.AD;
                        case "smsprovider":
                        case "sitecode":
                        case "collectionid":
                        case "collectionids":
                            return ServiceConnectionType.Memcm;
                        case "sqlserver":
                        case "mbamrecoveryandhardwaredatabase":
                        case "mbamcompliancestatusdatabase":
                        case "mbamadministrationuri":
                            return ServiceConnectionType.MBAM;
                        default:
                            break;
                    }
                }
                // An empty input list, or one with no recognized name, falls back to AD.
                return ServiceConnectionType.AD;
            }
        }
	}

    /// <summary>
    /// A plain get/set counterpart of ClientSideFilterDto without a ServiceConnectionID; Trend uses
    /// this type for its filters.
    /// </summary>
    public class ClientSideFilter
    {
        private ClientSideFilterType _type;
        private string _value;

        public ClientSideFilterType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}

/*
 * Gives typed, read-write access to one WMI instance of the SMS_ApplicationLatest class held in a
 * wrapped ManagementObject, and finds such instances on a site server. Each property reads or
 * writes the wrapped object's property bag under its own name. Date properties convert between
 * DMTF strings and DateTime. GetInstances connects to the site namespace, runs a WQL select and
 * wraps each result, while SetIsExpired and UpdateStats invoke WMI methods on the wrapped
 * instance. Nothing here calls Put, so property setters change only the in-memory object.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.sms.site
{
	/// <summary>
	/// A thin wrapper with no state of its own: every value lives in ManagementObject, so two
	/// wrappers built over the same object see each other's writes.
	/// </summary>
	public class SMS_ApplicationLatest
	{
		/// <summary>
		/// Every accessor and method indexes into this object, so it must be non-null before any of
		/// them is used, or each throws NullReferenceException.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		public string ApplicabilityCondition
		{
			// Using "as string" returns null both when the property is unset and when it holds
			// something other than a string, rather than throwing.
			get { return ManagementObject["ApplicabilityCondition"] as string; }
			set	{ ManagementObject["ApplicabilityCondition"] = value; }
		}

		public string[] CategoryInstance_UniqueIDs
		{
			// The array comes straight from the property bag; a null property yields null, not an
			// empty array.
			get { return ManagementObject["CategoryInstance_UniqueIDs"] as string[]; }
			set	{ ManagementObject["CategoryInstance_UniqueIDs"] = value; }
		}

		public uint? CI_ID
		{
			// "as uint?" unboxes only a boxed uint; a value boxed as any other numeric type, such
			// as int, comes back null instead of being converted.
			get { return ManagementObject["CI_ID"] as uint?; }
			// Assigning a null uint? boxes to null, which clears the property in the wrapped
			// object.
			set	{ ManagementObject["CI_ID"] = value; }
		}

		public string CI_UniqueID
		{
			get { return ManagementObject["CI_UniqueID"] as string; }
			set	{ ManagementObject["CI_UniqueID"] = value; }
		}

		public uint? CIType_ID
		{
			get { return ManagementObject["CIType_ID"] as uint?; }
			set	{ ManagementObject["CIType_ID"] = value; }
		}

		public uint? CIVersion
		{
			get { return ManagementObject["CIVersion"] as uint?; }
			set	{ ManagementObject["CIVersion"] = value; }
		}

		public string CreatedBy
		{
			get { return ManagementObject["CreatedBy"] as string; }
			set	{ ManagementObject["CreatedBy"] = value; }
		}

		public DateTime? DateCreated
		{
			get
			{
				// The raw property is a DMTF datetime string; it is parsed only when present, so
				// an unset property gives null instead of a parse attempt.
				if (ManagementObject["DateCreated"] != null) { return ManagementDateTimeConverter.ToDateTime(ManagementObject["DateCreated"] as string); }
				else { return null; }
			}
			// The reverse of the getter: a value is formatted as a DMTF string, and null clears
			// the property.
			set { ManagementObject["DateCreated"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
		}

		public DateTime? DateLastModified
		{
			get
			{
				// Same null check and DMTF parsing as DateCreated.
				if (ManagementObject["DateLastModified"] != null) { return ManagementDateTimeConverter.ToDateTime(ManagementObject["DateLastModified"] as string); }
				else { return null; }
			}
			set { ManagementObject["DateLastModified"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
		}

		public DateTime? EffectiveDate
		{
			get
			{
				// Same null check and DMTF parsing as DateCreated.
				if (ManagementObject["EffectiveDate"] != null) { return ManagementDateTimeConverter.ToDateTime(ManagementObject["EffectiveDate"] as string); }
				else { return null; }
			}
			set { ManagementObject["EffectiveDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
		}

		/// <summary>
		/// Returned as the raw number from WMI; no meaning is mapped onto its values here.
		/// </summary>
		public uint? EULAAccepted
		{
			get { return ManagementObject["EULAAccepted"] as uint?; }
			set	{ ManagementObject["EULAAccepted"] = value; }
		}

		public bool? EULAExists
		{
			get { return ManagementObject["EULAExists"] as bool?; }
			set	{ ManagementObject["EULAExists"] = value; }
		}

		public DateTime? EULASignoffDate
		{
			get
			{
				// Same null check and DMTF parsing as DateCreated.
				if (ManagementObject["EULASignoffDate"] != null) { return ManagementDateTimeConverter.ToDateTime(ManagementObject["EULASignoffDate"] as string); }
				else { return null; }
			}
			set { ManagementObject["EULASignoffDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
		}

		public string EULASignoffUser
		{
			get { return ManagementObject["EULASignoffUser"] as string; }
			set	{ ManagementObject["EULASignoffUser"] = value; }
		}

		public uint? ExecutionContext
		{
			get { return ManagementObject["ExecutionContext"] as uint?; }
			set	{ ManagementObject["ExecutionContext"] = value; }
		}

		public uint? Featured
		{
			get { return ManagementObject["Featured"] as uint?; }
			set	{ ManagementObject["Featured"] = value; }
		}

		public bool? HasContent
		{
			get { return ManagementObject["HasContent"] as bool?; }
			set	{ ManagementObject["HasContent"] = value; }
		}

		public bool? IsBundle
		{
			get { return ManagementObject["IsBundle"] as bool?; }
			set	{ ManagementObject["IsBundle"] = value; }
		}

		public bool? IsDeployable
		{
			get { return ManagementObject["IsDeployable"] as bool?; }
			set	{ ManagementObject["IsDeployable"] = value; }
		}

		public bool? IsDeployed
		{
			get { return ManagementObject["IsDeployed"] as bool?; }
			set	{ ManagementObject["IsDeployed"] = value; }
		}

		public bool? IsDigest
		{
			get { return ManagementObject["IsDigest"] as bool?; }
			set	{ ManagementObject["IsDigest"] = value; }
		}

		public bool? IsEnabled
		{
			get { return ManagementObject["IsEnabled"] as bool?; }
			set	{ ManagementObject["IsEnabled"] = value; }
		}

		public bool? IsExpired
		{
			get { return ManagementObject["IsExpired"] as bool?; }
			set	{ ManagementObject["IsExpired"] = value; }
		}

		public bool? IsHidden
		{
			get { return ManagementObject["IsHidden"] as bool?; }
			set	{ ManagementObject["IsHidden"] = value; }
		}

		public bool? IsLatest
		{
			get { return ManagementObject["IsLatest"] as bool?; }
			set	{ ManagementObject["IsLatest"] = value; }
		}

		public bool? IsQuarantined
		{
			get { return ManagementObject["IsQuarantined"] as bool?; }
			set	{ ManagementObject["IsQuarantined"] = value; }
		}

		public bool? IsSuperseded
		{
			get { return ManagementObject["IsSuperseded"] as bool?; }
			set	{ ManagementObject["IsSuperseded"] = value; }
		}

		public bool? IsSuperseding
		{
			get { return ManagementObject["IsSuperseding"] as bool?; }
			set	{ ManagementObject["IsSuperseding"] = value; }
		}

		public bool? IsUserDefined
		{
			get { return ManagementObject["IsUserDefined"] as bool?; }
			set	{ ManagementObject["IsUserDefined"] = value; }
		}

		public bool? IsVersionCompatible
		{
			get { return ManagementObject["IsVersionCompatible"] as bool?; }
			set	{ ManagementObject["IsVersionCompatible"] = value; }
		}

		public string LastModifiedBy
		{
			get { return ManagementObject["LastModifiedBy"] as string; }
			set	{ ManagementObject["LastModifiedBy"] = value; }
		}

		/// <summary>
		/// Read and written as a whole array; changing one element means assigning the array back
		/// for the wrapped object to hold it.
		/// </summary>
		public string[] LocalizedCategoryInstanceNames
		{
			get { return ManagementObject["LocalizedCategoryInstanceNames"] as string[]; }
			set	{ ManagementObject["LocalizedCategoryInstanceNames"] = value; }
		}

		public string LocalizedDescription
		{
			get { return ManagementObject["LocalizedDescription"] as string; }
			set	{ ManagementObject["LocalizedDescription"] = value; }
		}

		public string LocalizedDisplayName
		{
			get { return ManagementObject["LocalizedDisplayName"] as string; }
			set	{ ManagementObject["LocalizedDisplayName"] = value; }
		}

		public string LocalizedInformativeURL
		{
			get { return ManagementObject["LocalizedInformativeURL"] as string; }
			set	{ ManagementObject["LocalizedInformativeURL"] = value; }
		}

		/// <summary>
		/// A numeric locale identifier kept as the provider reports it, with no culture lookup done
		/// here.
		/// </summary>
		public uint? LocalizedPropertyLocaleID
		{
			get { return ManagementObject["LocalizedPropertyLocaleID"] as uint?; }
			set	{ ManagementObject["LocalizedPropertyLocaleID"] = value; }
		}

		public uint? LogonRequirement
		{
			get { return ManagementObject["LogonRequirement"] as uint?; }
			set	{ ManagementObject["LogonRequirement"] = value; }
		}

		public string Manufacturer
		{
			get { return ManagementObject["Manufacturer"] as string; }
			set	{ ManagementObject["Manufacturer"] = value; }
		}

		public uint? ModelID
		{
			get { return ManagementObject["ModelID"] as uint?; }
			set	{ ManagementObject["ModelID"] = value; }
		}

		public string ModelName
		{
			get { return ManagementObject["ModelName"] as string; }
			set	{ ManagementObject["ModelName"] = value; }
		}

		public uint? NumberOfDependentDTs
		{
			get { return ManagementObject["NumberOfDependentDTs"] as uint?; }
			set	{ ManagementObject["NumberOfDependentDTs"] = value; }
		}

		public uint? NumberOfDependentTS
		{
			get { return ManagementObject["NumberOfDependentTS"] as uint?; }
			set	{ ManagementObject["NumberOfDependentTS"] = value; }
		}

		public uint? NumberOfDeployments
		{
			get { return ManagementObject["NumberOfDeployments"] as uint?; }
			set	{ ManagementObject["NumberOfDeployments"] = value; }
		}

		public uint? NumberOfDeploymentTypes
		{
			get { return ManagementObject["NumberOfDeploymentTypes"] as uint?; }
			set	{ ManagementObject["NumberOfDeploymentTypes"] = value; }
		}

		public uint? NumberOfDevicesWithApp
		{
			get { return ManagementObject["NumberOfDevicesWithApp"] as uint?; }
			set	{ ManagementObject["NumberOfDevicesWithApp"] = value; }
		}

		public uint? NumberOfDevicesWithFailure
		{
			get { return ManagementObject["NumberOfDevicesWithFailure"] as uint?; }
			set	{ ManagementObject["NumberOfDevicesWithFailure"] = value; }
		}

		public uint? NumberOfUsersWithApp
		{
			get { return ManagementObject["NumberOfUsersWithApp"] as uint?; }
			set	{ ManagementObject["NumberOfUsersWithApp"] = value; }
		}

		public uint? NumberOfUsersWithFailure
		{
			get { return ManagementObject["NumberOfUsersWithFailure"] as uint?; }
			set	{ ManagementObject["NumberOfUsersWithFailure"] = value; }
		}

		public uint? NumberOfUsersWithRequest
		{
			get { return ManagementObject["NumberOfUsersWithRequest"] as uint?; }
			set	{ ManagementObject["NumberOfUsersWithRequest"] = value; }
		}

		public uint? NumberOfVirtualEnvironments
		{
			get { return ManagementObject["NumberOfVirtualEnvironments"] as uint?; }
			set	{ ManagementObject["NumberOfVirtualEnvironments"] = value; }
		}

		public string PackageID
		{
			get { return ManagementObject["PackageID"] as string; }
			set	{ ManagementObject["PackageID"] = value; }
		}

		public uint? PermittedUses
		{
			get { return ManagementObject["PermittedUses"] as uint?; }
			set	{ ManagementObject["PermittedUses"] = value; }
		}

		public string[] PlatformCategoryInstance_UniqueIDs
		{
			get { return ManagementObject["PlatformCategoryInstance_UniqueIDs"] as string[]; }
			set	{ ManagementObject["PlatformCategoryInstance_UniqueIDs"] = value; }
		}

		public uint? PlatformType
		{
			get { return ManagementObject["PlatformType"] as uint?; }
			set	{ ManagementObject["PlatformType"] = value; }
		}

		/// <summary>
		/// Elements stay untyped, so callers must cast each entry to the embedded object type they
		/// expect.
		/// </summary>
		public object[] SDMPackageLocalizedData
		{
			get { return ManagementObject["SDMPackageLocalizedData"] as object[]; }
			set	{ ManagementObject["SDMPackageLocalizedData"] = value; }
		}

		public uint? SDMPackageVersion
		{
			get { return ManagementObject["SDMPackageVersion"] as uint?; }
			set	{ ManagementObject["SDMPackageVersion"] = value; }
		}

		/// <summary>
		/// Held as one string; no parsing or validation of its XML is done here.
		/// </summary>
		public string SDMPackageXML
		{
			get { return ManagementObject["SDMPackageXML"] as string; }
			set	{ ManagementObject["SDMPackageXML"] = value; }
		}

		public string[] SecuredScopeNames
		{
			get { return ManagementObject["SecuredScopeNames"] as string[]; }
			set	{ ManagementObject["SecuredScopeNames"] = value; }
		}

		public string SedoObjectVersion
		{
			get { return ManagementObject["SedoObjectVersion"] as string; }
			set	{ ManagementObject["SedoObjectVersion"] = value; }
		}

		public string SoftwareVersion
		{
			get { return ManagementObject["SoftwareVersion"] as string; }
			set	{ ManagementObject["SoftwareVersion"] = value; }
		}

		public uint? SourceCIVersion
		{
			get { return ManagementObject["SourceCIVersion"] as uint?; }
			set	{ ManagementObject["SourceCIVersion"] = value; }
		}

		public string SourceModelName
		{
			get { return ManagementObject["SourceModelName"] as string; }
			set	{ ManagementObject["SourceModelName"] = value; }
		}

		public string SourceSite
		{
			get { return ManagementObject["SourceSite"] as string; }
			set	{ ManagementObject["SourceSite"] = value; }
		}

		public DateTime? SummarizationTime
		{
			get
			{
				// Same null check and DMTF parsing as DateCreated.
				if (ManagementObject["SummarizationTime"] != null) { return ManagementDateTimeConverter.ToDateTime(ManagementObject["SummarizationTime"] as string); }
				else { return null; }
			}
			set { ManagementObject["SummarizationTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
		}



		/// <summary>
		/// Stores the reference as given without checking it, so a null argument only fails later,
		/// on first property access.
		/// </summary>
		public SMS_ApplicationLatest(ManagementObject obj)
		{
			this.ManagementObject = obj;
		}

		/// <summary>
		/// Empty siteCode means the code is looked up for computerName, and "." addresses the local
		/// machine in WMI paths. An empty filter selects every instance.
		/// </summary>
		public static IList<SMS_ApplicationLatest> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var instances = new List<SMS_ApplicationLatest>();
			// The lookup runs before the scope is built, because the site code forms part of the
			// namespace path.
			if (String.IsNullOrEmpty(siteCode)) siteCode = SiteServerHelper.GetSiteCode(computerName);
			// For example, computerName "." with siteCode "ABC" gives the path
			// \\.\root\sms\site_ABC.
			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
			// Connecting up front makes a bad host, namespace or permission fail here, before any
			// query is built.
			scope.Connect();
			var queryString = "select * from SMS_ApplicationLatest";
			// The filter is appended verbatim as a WQL condition: "IsLatest = TRUE" yields "select
			// * from SMS_ApplicationLatest where IsLatest = TRUE".
			if (!String.IsNullOrEmpty(filter)) queryString += " where " + filter;
			var query = new System.Management.ObjectQuery(queryString);
			using (var searcher = new System.Management.ManagementObjectSearcher(scope, query))
			{
				// TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so
				// the default 20 waits up to 20 minutes. It is set on the query, after the scope
				// has already connected.
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				using (var results = searcher.Get())
				{
					// Each result is wrapped as-is, keeping the query's order; no results means
					// the loop adds nothing.
					foreach (ManagementObject mObj in results) { instances.Add(new SMS_ApplicationLatest(mObj)); }
				}
			}
			// The list is never null; it is empty when nothing matches.
			return instances;
		}

		/// <summary>
		/// Fetches the method's input-parameter object from the wrapped instance, fills Expired,
		/// invokes the method and reads ReturnValue from the output object.
		/// </summary>
		public int? SetIsExpired(bool? Expired)
		{
			var mParams = ManagementObject.GetMethodParameters("SetIsExpired");
			// A null argument is passed through unchanged as a null parameter value.
			mParams["Expired"] = Expired;
			// The "as int?" cast gives null whenever ReturnValue is absent or boxed as a type
			// other than int.
			return ManagementObject.InvokeMethod("SetIsExpired", mParams, null)["ReturnValue"] as int?;
		}

		/// <summary>
		/// Takes no arguments: the parameter object is fetched and passed on with nothing set, and
		/// ReturnValue is read the same way as in SetIsExpired.
		/// </summary>
		public int? UpdateStats()
		{
			var mParams = ManagementObject.GetMethodParameters("UpdateStats");
			return ManagementObject.InvokeMethod("UpdateStats", mParams, null)["ReturnValue"] as int?;
		}
	}
}

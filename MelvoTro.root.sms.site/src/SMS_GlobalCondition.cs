/*
 * Provides a typed wrapper over WMI instances of the SMS_GlobalCondition class, plus a query
 * helper that loads them from a site namespace. Each property stores nothing itself: it reads or
 * writes the WMI property of the same name on the wrapped ManagementObject at call time. Numeric
 * and flag values come back as nullable types, and date values are converted to and from WMI's
 * DMTF text format. GetInstances builds the namespace path, connects, runs a select query with an
 * optional where clause and wraps every returned instance. Setters change only the in-memory
 * ManagementObject; nothing here writes changes back to the server.
 */
using System;
using System.Management;
using System.Collections;
using System.Collections.Generic;

namespace MelvoTro.root.sms.site
{ 
	#region class SMS_GlobalCondition
	/// <summary>
	/// Because every accessor indexes into ManagementObject, any property read or write throws
	/// NullReferenceException while ManagementObject is null.
	/// </summary>
	public class SMS_GlobalCondition
	{
 		/// <summary>
 		/// This is the only state the class holds, so assigning a different object redirects every
 		/// property to that instance.
 		/// </summary>
 		public ManagementObject ManagementObject { get; set; } 

		public string ApplicabilityCondition
		{
			// The indexer throws ManagementException if the WMI class has no property of that
			// name; "as" turns a null value or a non-string value into null rather than throwing.
			get	{ return ManagementObject["ApplicabilityCondition"] as string;}
			set	{ ManagementObject["ApplicabilityCondition"] = value;}
		}

		public string[] CategoryInstance_UniqueIDs
		{
			// WMI string arrays arrive as string[]; any other array type would cast to null here.
			get	{ return ManagementObject["CategoryInstance_UniqueIDs"] as string[];}
			set	{ ManagementObject["CategoryInstance_UniqueIDs"] = value;}
		}

		public UInt32? CI_ID
		{
			// "as UInt32?" unboxes a boxed uint, but yields null for a null value or a differently
			// typed box such as int, so null does not prove the property is unset.
			get	{ return ManagementObject["CI_ID"] as UInt32?;}
			// Assigning null clears the WMI property on the in-memory object.
			set	{ ManagementObject["CI_ID"] = value;}
		}

		public string CI_UniqueID
		{
			get	{ return ManagementObject["CI_UniqueID"] as string;}
			set	{ ManagementObject["CI_UniqueID"] = value;}
		}

		public UInt32? CIType_ID
		{
			get	{ return ManagementObject["CIType_ID"] as UInt32?;}
			set	{ ManagementObject["CIType_ID"] = value;}
		}

		public UInt32? CIVersion
		{
			get	{ return ManagementObject["CIVersion"] as UInt32?;}
			set	{ ManagementObject["CIVersion"] = value;}
		}

		public string CreatedBy
		{
			get	{ return ManagementObject["CreatedBy"] as string;}
			set	{ ManagementObject["CreatedBy"] = value;}
		}

		public string DataType
		{
			get	{ return ManagementObject["DataType"] as string;}
			set	{ ManagementObject["DataType"] = value;}
		}

		public DateTime? DateCreated
		{
			// The null check comes first because ManagementDateTimeConverter.ToDateTime cannot
			// parse null; otherwise the DMTF string (yyyymmddHHMMSS.mmmmmm plus a UTC offset in
			// minutes) is converted to a local DateTime.
			get	{ return (ManagementObject["DateCreated"] == null) ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime(ManagementObject["DateCreated"] as string);}
			// value.Value is only read on the non-null branch, and a null value writes null into
			// the WMI property instead of a DMTF string.
			set	{ ManagementObject["DateCreated"] = (value == null) ? null : ManagementDateTimeConverter.ToDmtfDateTime(value.Value);}
		}

		public DateTime? DateLastModified
		{
			get	{ return (ManagementObject["DateLastModified"] == null) ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime(ManagementObject["DateLastModified"] as string);}
			set	{ ManagementObject["DateLastModified"] = (value == null) ? null : ManagementDateTimeConverter.ToDmtfDateTime(value.Value);}
		}

		public DateTime? EffectiveDate
		{
			get	{ return (ManagementObject["EffectiveDate"] == null) ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime(ManagementObject["EffectiveDate"] as string);}
			set	{ ManagementObject["EffectiveDate"] = (value == null) ? null : ManagementDateTimeConverter.ToDmtfDateTime(value.Value);}
		}

		/// <summary>
		/// Unlike the bool? flags, this value is kept as a UInt32?, so the code does not treat it
		/// as a boolean.
		/// </summary>
		public UInt32? EULAAccepted
		{
			get	{ return ManagementObject["EULAAccepted"] as UInt32?;}
			set	{ ManagementObject["EULAAccepted"] = value;}
		}

		public bool? EULAExists
		{
			get	{ return ManagementObject["EULAExists"] as bool?;}
			set	{ ManagementObject["EULAExists"] = value;}
		}

		public DateTime? EULASignoffDate
		{
			get	{ return (ManagementObject["EULASignoffDate"] == null) ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime(ManagementObject["EULASignoffDate"] as string);}
			set	{ ManagementObject["EULASignoffDate"] = (value == null) ? null : ManagementDateTimeConverter.ToDmtfDateTime(value.Value);}
		}

		public string EULASignoffUser
		{
			get	{ return ManagementObject["EULASignoffUser"] as string;}
			set	{ ManagementObject["EULASignoffUser"] = value;}
		}

		public UInt32? ExecutionContext
		{
			get	{ return ManagementObject["ExecutionContext"] as UInt32?;}
			set	{ ManagementObject["ExecutionContext"] = value;}
		}

		public UInt32? GlobalConditionType
		{
			get	{ return ManagementObject["GlobalConditionType"] as UInt32?;}
			set	{ ManagementObject["GlobalConditionType"] = value;}
		}

		public bool? InUse
		{
			get	{ return ManagementObject["InUse"] as bool?;}
			set	{ ManagementObject["InUse"] = value;}
		}

		public bool? IsBundle
		{
			get	{ return ManagementObject["IsBundle"] as bool?;}
			set	{ ManagementObject["IsBundle"] = value;}
		}

		public bool? IsDigest
		{
			get	{ return ManagementObject["IsDigest"] as bool?;}
			set	{ ManagementObject["IsDigest"] = value;}
		}

		public bool? IsEnabled
		{
			get	{ return ManagementObject["IsEnabled"] as bool?;}
			set	{ ManagementObject["IsEnabled"] = value;}
		}

		public bool? IsExpired
		{
			get	{ return ManagementObject["IsExpired"] as bool?;}
			set	{ ManagementObject["IsExpired"] = value;}
		}

		public bool? IsHidden
		{
			get	{ return ManagementObject["IsHidden"] as bool?;}
			set	{ ManagementObject["IsHidden"] = value;}
		}

		public bool? IsLatest
		{
			get	{ return ManagementObject["IsLatest"] as bool?;}
			set	{ ManagementObject["IsLatest"] = value;}
		}

		public bool? IsQuarantined
		{
			get	{ return ManagementObject["IsQuarantined"] as bool?;}
			set	{ ManagementObject["IsQuarantined"] = value;}
		}

		public bool? IsReadOnly
		{
			get	{ return ManagementObject["IsReadOnly"] as bool?;}
			set	{ ManagementObject["IsReadOnly"] = value;}
		}

		public bool? IsSuperseded
		{
			get	{ return ManagementObject["IsSuperseded"] as bool?;}
			set	{ ManagementObject["IsSuperseded"] = value;}
		}

		public bool? IsUserDefined
		{
			get	{ return ManagementObject["IsUserDefined"] as bool?;}
			set	{ ManagementObject["IsUserDefined"] = value;}
		}

		public bool? IsVersionCompatible
		{
			get	{ return ManagementObject["IsVersionCompatible"] as bool?;}
			set	{ ManagementObject["IsVersionCompatible"] = value;}
		}

		public string LastModifiedBy
		{
			get	{ return ManagementObject["LastModifiedBy"] as string;}
			set	{ ManagementObject["LastModifiedBy"] = value;}
		}

		public string[] LocalizedCategoryInstanceNames
		{
			get	{ return ManagementObject["LocalizedCategoryInstanceNames"] as string[];}
			set	{ ManagementObject["LocalizedCategoryInstanceNames"] = value;}
		}

		public string LocalizedDescription
		{
			get	{ return ManagementObject["LocalizedDescription"] as string;}
			set	{ ManagementObject["LocalizedDescription"] = value;}
		}

		public string LocalizedDisplayName
		{
			get	{ return ManagementObject["LocalizedDisplayName"] as string;}
			set	{ ManagementObject["LocalizedDisplayName"] = value;}
		}

		/// <summary>
		/// Embedded-object arrays come back from System.Management as ManagementBaseObject[], which
		/// array covariance lets "as object[]" accept; callers must cast the elements themselves.
		/// </summary>
		public object[] LocalizedEulas
		{
			get	{ return ManagementObject["LocalizedEulas"] as object[];}
			set	{ ManagementObject["LocalizedEulas"] = value;}
		}

		public object[] LocalizedInformation
		{
			get	{ return ManagementObject["LocalizedInformation"] as object[];}
			set	{ ManagementObject["LocalizedInformation"] = value;}
		}

		public string LocalizedInformativeURL
		{
			get	{ return ManagementObject["LocalizedInformativeURL"] as string;}
			set	{ ManagementObject["LocalizedInformativeURL"] = value;}
		}

		public UInt32? LocalizedPropertyLocaleID
		{
			get	{ return ManagementObject["LocalizedPropertyLocaleID"] as UInt32?;}
			set	{ ManagementObject["LocalizedPropertyLocaleID"] = value;}
		}

		public UInt32? ModelID
		{
			get	{ return ManagementObject["ModelID"] as UInt32?;}
			set	{ ManagementObject["ModelID"] = value;}
		}

		public string ModelName
		{
			get	{ return ManagementObject["ModelName"] as string;}
			set	{ ManagementObject["ModelName"] = value;}
		}

		public UInt32? PermittedUses
		{
			get	{ return ManagementObject["PermittedUses"] as UInt32?;}
			set	{ ManagementObject["PermittedUses"] = value;}
		}

		public string[] PlatformCategoryInstance_UniqueIDs
		{
			get	{ return ManagementObject["PlatformCategoryInstance_UniqueIDs"] as string[];}
			set	{ ManagementObject["PlatformCategoryInstance_UniqueIDs"] = value;}
		}

		public UInt32? PlatformType
		{
			get	{ return ManagementObject["PlatformType"] as UInt32?;}
			set	{ ManagementObject["PlatformType"] = value;}
		}

		public object[] SDMPackageLocalizedData
		{
			get	{ return ManagementObject["SDMPackageLocalizedData"] as object[];}
			set	{ ManagementObject["SDMPackageLocalizedData"] = value;}
		}

		public UInt32? SDMPackageVersion
		{
			get	{ return ManagementObject["SDMPackageVersion"] as UInt32?;}
			set	{ ManagementObject["SDMPackageVersion"] = value;}
		}

		public string SDMPackageXML
		{
			get	{ return ManagementObject["SDMPackageXML"] as string;}
			set	{ ManagementObject["SDMPackageXML"] = value;}
		}

		public string[] SecuredScopeNames
		{
			get	{ return ManagementObject["SecuredScopeNames"] as string[];}
			set	{ ManagementObject["SecuredScopeNames"] = value;}
		}

		public string SedoObjectVersion
		{
			get	{ return ManagementObject["SedoObjectVersion"] as string;}
			set	{ ManagementObject["SedoObjectVersion"] = value;}
		}

		public string SourceSite
		{
			get	{ return ManagementObject["SourceSite"] as string;}
			set	{ ManagementObject["SourceSite"] = value;}
		}

		/// <summary>
		/// The argument is stored without a null check, so a null here only fails later, on the
		/// first property access.
		/// </summary>
		public SMS_GlobalCondition(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// connectTimeout is applied as minutes, not seconds, and only to the query; an empty
		/// filter returns every instance in the namespace.
		/// </summary>
		public static IList<SMS_GlobalCondition> GetInstances(string siteCode = "",string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<SMS_GlobalCondition> lstObj = new List<SMS_GlobalCondition>();
			// An empty siteCode is replaced by SiteServerHelper.GetSiteCode(computerName), because
			// the namespace path below needs a concrete site code.
			if (string.IsNullOrEmpty(siteCode))
			{
				siteCode = SiteServerHelper.GetSiteCode(computerName);
			}
			// For example, computerName "." with siteCode "ABC" gives \\.\root\sms\site_ABC, where
			// "." means the local machine.
			ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_"+ siteCode);
			// Connecting explicitly makes an unreachable host or a missing namespace fail here,
			// before any query is built.
			scope.Connect();
			string queryString = @"select * from SMS_GlobalCondition";
			if (!string.IsNullOrEmpty(filter))
			{
				// The filter is appended verbatim as WQL, so "CI_ID = 5" yields "select * from
				// SMS_GlobalCondition where CI_ID = 5", and a malformed filter only fails when
				// searcher.Get runs.
				queryString = queryString + @" where " + filter;
			}
			ObjectQuery Qry = new ObjectQuery(queryString);
			using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, Qry))
			{
				// new TimeSpan(0, connectTimeout, 0) is hours, minutes, seconds, so the default of
				// 20 gives a 20-minute timeout; this timeout does not apply to scope.Connect
				// above.
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				// Both the searcher and the result collection are disposed when these using blocks
				// end.
				using (ManagementObjectCollection results = searcher.Get())
				{
					foreach (ManagementObject instance in results)
					{
						// Each result becomes its own wrapper, and the list keeps the order in
						// which WMI enumerates the instances.
						lstObj.Add(new SMS_GlobalCondition(instance));
					}
				}
			}
			// A query that matches nothing returns an empty list, not null.
			return lstObj;
		}
	}
	#endregion
}

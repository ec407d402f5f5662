/*
 * Wraps WMI objects of the SMS_Package and SMS_UserApplicationRequest classes in the
 * root\sms\site_<code> namespace of a given computer in typed classes. Each wrapper holds one
 * ManagementObject, and each wrapper property reads or writes one named WMI property on it,
 * converting DMTF date strings to DateTime and passing byte arrays through
 * SiteServerHelper.ToNullableBytes. Static GetInstances methods run a WQL select, optionally with
 * a caller's where clause, and wrap each returned object. Static methods on SMS_Package invoke
 * class-level WMI methods and wrap their out-parameters in nested return-value classes, while
 * instance methods invoke WMI methods on the wrapped object. Whenever the site code argument is
 * empty it is first resolved through SiteServerHelper.GetSiteCode.
 */
namespace MelvoTro.root.sms.site {
    using System;
    using System.ComponentModel;
    using System.Management;
    using System.Collections;
    using System.Collections.Generic;
    
	/// <summary>SMS_Package</summary>
	public class SMS_Package
    {
        /// <summary>
        /// Stores the given object as is, with no null check; every property getter, setter and
        /// instance method later dereferences it, so a null here surfaces as a
        /// NullReferenceException on first use rather than at construction.
        /// </summary>
        public SMS_Package(ManagementObject obj)
        	{
        	ManagementObject = obj;
        }
        		/// <summary>
        		/// Returns the SMS_Package instances in the site namespace of computerName,
        		/// optionally narrowed by a WQL condition; an empty result set yields an empty
        		/// list, never null.
        		/// </summary>
        		public static IList<SMS_Package> GetInstances(
			string siteCode = "",
			string computerName = ".",
			string filter = "",
			int connectTimeout = 20)
        {
            // The list stays local until the final return, so an exception from the site code
            // lookup, the connection or the enumeration reaches the caller with no partial list.
            var retValue = new List<SMS_Package>();
              // Both null and empty site codes trigger the lookup, so the default "" means the
              // site code is resolved from computerName through SiteServerHelper.GetSiteCode
              // before the path is built.
              if (string.IsNullOrEmpty(siteCode)) {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            // Compose query
            var scope = new ManagementScope("\\\\" + computerName + "\\root\\sms\\site_" + siteCode);
            // The scope path is plain concatenation: computerName "." with siteCode "ABC" gives
            // \\.\root\sms\site_ABC. Connecting explicitly here makes a failure to reach that
            // namespace surface at this call, before the query is composed.
            scope.Connect();
            // Selects every property of every instance; narrowing happens only through filter.
            var queryString = "select * from SMS_Package";
            if (!(string.IsNullOrEmpty(filter)))
            {
                // The filter is inserted verbatim after " where ", so it must be a complete WQL
                // condition: filter Name='Tools' gives select * from SMS_Package where
                // Name='Tools'. A null or empty filter leaves the query unrestricted.
                queryString = (queryString + (" where " + filter));
            }
            var query = new ObjectQuery(queryString);
            // The searcher is disposed when this block ends, after every result has been wrapped.
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // The TimeSpan arguments are hours, minutes, seconds, so connectTimeout is in
                // minutes: the default 20 sets a twenty-minute timeout, not twenty seconds.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The result collection is disposed after the loop; the wrappers keep references
                // to the objects enumerated from it.
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject currentObject in results)
                    {
                        // Each object becomes its own wrapper in the order the searcher returns
                        // them; no filtering happens on the client side.
                        retValue.Add(new SMS_Package(currentObject));
                    }
                }
            }

            return retValue;
        }
		/// <summary>Provides access to the WMI object's properties and methods</summary>
		public ManagementObject ManagementObject { get; set; }
		/// <summary>The ActionInProgress property.</summary>
		public System.UInt32? ActionInProgress {
			get
			{
				// Uses as, so a null value or one boxed as a type other than UInt32 reads as null
				// instead of throwing; every scalar property below follows this pattern with its
				// own type.
				return ManagementObject["ActionInProgress"] as System.UInt32?;
			}
			set
			{
				// Assigning changes only the property on the wrapped object; nothing in this class
				// writes the change back to the server, and a null value is passed through as is.
				ManagementObject["ActionInProgress"] = value;
			}
		}
		
		/// <summary>The AlternateContentProviders property.</summary>
		public string AlternateContentProviders {
			get
			{
				return ManagementObject["AlternateContentProviders"] as string;
			}
			set
			{
				ManagementObject["AlternateContentProviders"] = value;
			}
		}
		
		/// <summary>The DefaultImageFlags property.</summary>
		public System.Int32? DefaultImageFlags {
			get
			{
				return ManagementObject["DefaultImageFlags"] as System.Int32?;
			}
			set
			{
				ManagementObject["DefaultImageFlags"] = value;
			}
		}
		
		/// <summary>The Description property.</summary>
		public string Description {
			get
			{
				return ManagementObject["Description"] as string;
			}
			set
			{
				ManagementObject["Description"] = value;
			}
		}
		
		/// <summary>The ExtendedData property.</summary>
		public System.Byte?[] ExtendedData {
			get
			{
				// The raw value is handed to SiteServerHelper.ToNullableBytes instead of being
				// cast, so what the getter returns depends on that helper; Icon and ISVData read
				// the same way.
				return SiteServerHelper.ToNullableBytes(ManagementObject["ExtendedData"]);
			}
			set
			{
				// The setter stores the Byte?[] array directly, without the conversion the getter
				// applies, so reading and writing this property go through different paths.
				ManagementObject["ExtendedData"] = value;
			}
		}
		
		/// <summary>The ExtendedDataSize property.</summary>
		public System.UInt32? ExtendedDataSize {
			get
			{
				return ManagementObject["ExtendedDataSize"] as System.UInt32?;
			}
			set
			{
				ManagementObject["ExtendedDataSize"] = value;
			}
		}
		
		/// <summary>The ForcedDisconnectDelay property.</summary>
		public System.UInt32? ForcedDisconnectDelay {
			get
			{
				return ManagementObject["ForcedDisconnectDelay"] as System.UInt32?;
			}
			set
			{
				ManagementObject["ForcedDisconnectDelay"] = value;
			}
		}
		
		/// <summary>The ForcedDisconnectEnabled property.</summary>
		public System.Boolean? ForcedDisconnectEnabled {
			get
			{
				return ManagementObject["ForcedDisconnectEnabled"] as System.Boolean?;
			}
			set
			{
				ManagementObject["ForcedDisconnectEnabled"] = value;
			}
		}
		
		/// <summary>The ForcedDisconnectNumRetries property.</summary>
		public System.UInt32? ForcedDisconnectNumRetries {
			get
			{
				return ManagementObject["ForcedDisconnectNumRetries"] as System.UInt32?;
			}
			set
			{
				ManagementObject["ForcedDisconnectNumRetries"] = value;
			}
		}
		
		/// <summary>The Icon property.</summary>
		public System.Byte?[] Icon {
			get
			{
				return SiteServerHelper.ToNullableBytes(ManagementObject["Icon"]);
			}
			set
			{
				ManagementObject["Icon"] = value;
			}
		}
		
		/// <summary>The IconSize property.</summary>
		public System.UInt32? IconSize {
			get
			{
				return ManagementObject["IconSize"] as System.UInt32?;
			}
			set
			{
				ManagementObject["IconSize"] = value;
			}
		}
		
		/// <summary>The IgnoreAddressSchedule property.</summary>
		public System.Boolean? IgnoreAddressSchedule {
			get
			{
				return ManagementObject["IgnoreAddressSchedule"] as System.Boolean?;
			}
			set
			{
				ManagementObject["IgnoreAddressSchedule"] = value;
			}
		}
		
		/// <summary>The IsPredefinedPackage property.</summary>
		public System.Boolean? IsPredefinedPackage {
			get
			{
				return ManagementObject["IsPredefinedPackage"] as System.Boolean?;
			}
			set
			{
				ManagementObject["IsPredefinedPackage"] = value;
			}
		}
		
		/// <summary>The ISVData property.</summary>
		public System.Byte?[] ISVData {
			get
			{
				return SiteServerHelper.ToNullableBytes(ManagementObject["ISVData"]);
			}
			set
			{
				ManagementObject["ISVData"] = value;
			}
		}
		
		/// <summary>The ISVDataSize property.</summary>
		public System.UInt32? ISVDataSize {
			get
			{
				return ManagementObject["ISVDataSize"] as System.UInt32?;
			}
			set
			{
				ManagementObject["ISVDataSize"] = value;
			}
		}
		
		/// <summary>The IsVersionCompatible property.</summary>
		public System.Boolean? IsVersionCompatible {
			get
			{
				return ManagementObject["IsVersionCompatible"] as System.Boolean?;
			}
			set
			{
				ManagementObject["IsVersionCompatible"] = value;
			}
		}
		
		/// <summary>The Language property.</summary>
		public string Language {
			get
			{
				return ManagementObject["Language"] as string;
			}
			set
			{
				ManagementObject["Language"] = value;
			}
		}
		
		/// <summary>The LastRefreshTime property.</summary>
		public System.DateTime? LastRefreshTime {
			get
			{
				// A null raw value returns null before any conversion; otherwise the DMTF datetime
				// string is parsed by ManagementDateTimeConverter.ToDateTime. The indexer is read
				// twice, once for the check and once for the value.
				if (ManagementObject["LastRefreshTime"] != null) { return ManagementDateTimeConverter.ToDateTime(ManagementObject["LastRefreshTime"] as string); }
				return null;
			}
			set
			{
				// A DateTime is written back as a DMTF string through ToDmtfDateTime, and a
				// DateTime? without a value writes null, so the property moves between DateTime?
				// and the WMI string form in both directions.
				ManagementObject["LastRefreshTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
			}
		}
		
		/// <summary>The LocalizedCategoryInstanceNames property.</summary>
		public string[] LocalizedCategoryInstanceNames {
			get
			{
				// Array properties use as string[], so a value that is not a string array reads as
				// null.
				return ManagementObject["LocalizedCategoryInstanceNames"] as string[];
			}
			set
			{
				ManagementObject["LocalizedCategoryInstanceNames"] = value;
			}
		}
		
		/// <summary>The Manufacturer property.</summary>
		public string Manufacturer {
			get
			{
				return ManagementObject["Manufacturer"] as string;
			}
			set
			{
				ManagementObject["Manufacturer"] = value;
			}
		}
		
		/// <summary>The MIFFilename property.</summary>
		public string MIFFilename {
			get
			{
				return ManagementObject["MIFFilename"] as string;
			}
			set
			{
				ManagementObject["MIFFilename"] = value;
			}
		}
		
		/// <summary>The MIFName property.</summary>
		public string MIFName {
			get
			{
				return ManagementObject["MIFName"] as string;
			}
			set
			{
				ManagementObject["MIFName"] = value;
			}
		}
		
		/// <summary>The MIFPublisher property.</summary>
		public string MIFPublisher {
			get
			{
				return ManagementObject["MIFPublisher"] as string;
			}
			set
			{
				ManagementObject["MIFPublisher"] = value;
			}
		}
		
		/// <summary>The MIFVersion property.</summary>
		public string MIFVersion {
			get
			{
				return ManagementObject["MIFVersion"] as string;
			}
			set
			{
				ManagementObject["MIFVersion"] = value;
			}
		}
		
		/// <summary>The Name property.</summary>
		public string Name {
			get
			{
				return ManagementObject["Name"] as string;
			}
			set
			{
				ManagementObject["Name"] = value;
			}
		}
		
		/// <summary>The NumOfPrograms property.</summary>
		public System.UInt32? NumOfPrograms {
			get
			{
				return ManagementObject["NumOfPrograms"] as System.UInt32?;
			}
			set
			{
				ManagementObject["NumOfPrograms"] = value;
			}
		}
		
		/// <summary>The PackageID property.</summary>
		public string PackageID {
			get
			{
				return ManagementObject["PackageID"] as string;
			}
			set
			{
				ManagementObject["PackageID"] = value;
			}
		}
		
		/// <summary>The PackageSize property.</summary>
		public System.UInt32? PackageSize {
			get
			{
				return ManagementObject["PackageSize"] as System.UInt32?;
			}
			set
			{
				ManagementObject["PackageSize"] = value;
			}
		}
		
		/// <summary>The PackageType property.</summary>
		public System.UInt32? PackageType {
			get
			{
				return ManagementObject["PackageType"] as System.UInt32?;
			}
			set
			{
				ManagementObject["PackageType"] = value;
			}
		}
		
		/// <summary>The PkgFlags property.</summary>
		public System.UInt32? PkgFlags {
			get
			{
				return ManagementObject["PkgFlags"] as System.UInt32?;
			}
			set
			{
				ManagementObject["PkgFlags"] = value;
			}
		}
		
		/// <summary>The PkgSourceFlag property.</summary>
		public System.UInt32? PkgSourceFlag {
			get
			{
				return ManagementObject["PkgSourceFlag"] as System.UInt32?;
			}
			set
			{
				ManagementObject["PkgSourceFlag"] = value;
			}
		}
		
		/// <summary>The PkgSourcePath property.</summary>
		public string PkgSourcePath {
			get
			{
				return ManagementObject["PkgSourcePath"] as string;
			}
			set
			{
				ManagementObject["PkgSourcePath"] = value;
			}
		}
		
		/// <summary>The PreferredAddressType property.</summary>
		public string PreferredAddressType {
			get
			{
				return ManagementObject["PreferredAddressType"] as string;
			}
			set
			{
				ManagementObject["PreferredAddressType"] = value;
			}
		}
		
		/// <summary>The Priority property.</summary>
		public System.UInt32? Priority {
			get
			{
				return ManagementObject["Priority"] as System.UInt32?;
			}
			set
			{
				ManagementObject["Priority"] = value;
			}
		}
		
		/// <summary>The RefreshPkgSourceFlag property.</summary>
		public System.Boolean? RefreshPkgSourceFlag {
			get
			{
				return ManagementObject["RefreshPkgSourceFlag"] as System.Boolean?;
			}
			set
			{
				ManagementObject["RefreshPkgSourceFlag"] = value;
			}
		}
		
		/// <summary>The RefreshSchedule property.</summary>
		public object[] RefreshSchedule {
			get
			{
				// Returned as a plain object[]; the elements are neither wrapped nor typed here.
				return ManagementObject["RefreshSchedule"] as object[];
			}
			set
			{
				ManagementObject["RefreshSchedule"] = value;
			}
		}
		
		/// <summary>The SecuredScopeNames property.</summary>
		public string[] SecuredScopeNames {
			get
			{
				return ManagementObject["SecuredScopeNames"] as string[];
			}
			set
			{
				ManagementObject["SecuredScopeNames"] = value;
			}
		}
		
		/// <summary>The SedoObjectVersion property.</summary>
		public string SedoObjectVersion {
			get
			{
				return ManagementObject["SedoObjectVersion"] as string;
			}
			set
			{
				ManagementObject["SedoObjectVersion"] = value;
			}
		}
		
		/// <summary>The ShareName property.</summary>
		public string ShareName {
			get
			{
				return ManagementObject["ShareName"] as string;
			}
			set
			{
				ManagementObject["ShareName"] = value;
			}
		}
		
		/// <summary>The ShareType property.</summary>
		public System.UInt32? ShareType {
			get
			{
				return ManagementObject["ShareType"] as System.UInt32?;
			}
			set
			{
				ManagementObject["ShareType"] = value;
			}
		}
		
		/// <summary>The SourceDate property.</summary>
		public System.DateTime? SourceDate {
			get
			{
				// Same check-then-parse pattern as LastRefreshTime, applied to SourceDate.
				if (ManagementObject["SourceDate"] != null) { return ManagementDateTimeConverter.ToDateTime(ManagementObject["SourceDate"] as string); }
				return null;
			}
			set
			{
				ManagementObject["SourceDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
			}
		}
		
		/// <summary>The SourceSite property.</summary>
		public string SourceSite {
			get
			{
				return ManagementObject["SourceSite"] as string;
			}
			set
			{
				ManagementObject["SourceSite"] = value;
			}
		}
		
		/// <summary>The SourceVersion property.</summary>
		public System.UInt32? SourceVersion {
			get
			{
				return ManagementObject["SourceVersion"] as System.UInt32?;
			}
			set
			{
				ManagementObject["SourceVersion"] = value;
			}
		}
		
		/// <summary>The StoredPkgPath property.</summary>
		public string StoredPkgPath {
			get
			{
				return ManagementObject["StoredPkgPath"] as string;
			}
			set
			{
				ManagementObject["StoredPkgPath"] = value;
			}
		}
		
		/// <summary>The StoredPkgVersion property.</summary>
		public System.UInt32? StoredPkgVersion {
			get
			{
				return ManagementObject["StoredPkgVersion"] as System.UInt32?;
			}
			set
			{
				ManagementObject["StoredPkgVersion"] = value;
			}
		}
		
		/// <summary>The TransformAnalysisDate property.</summary>
		public System.DateTime? TransformAnalysisDate {
			get
			{
				// TransformAnalysisDate uses the same null check and DMTF parsing as the other
				// date properties.
				if (ManagementObject["TransformAnalysisDate"] != null) { return ManagementDateTimeConverter.ToDateTime(ManagementObject["TransformAnalysisDate"] as string); }
				return null;
			}
			set
			{
				ManagementObject["TransformAnalysisDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
			}
		}
		
		/// <summary>The TransformReadiness property.</summary>
		public System.UInt32? TransformReadiness {
			get
			{
				return ManagementObject["TransformReadiness"] as System.UInt32?;
			}
			set
			{
				ManagementObject["TransformReadiness"] = value;
			}
		}
		
		/// <summary>The Version property.</summary>
		public string Version {
			get
			{
				return ManagementObject["Version"] as string;
			}
			set
			{
				ManagementObject["Version"] = value;
			}
		}
		/// <summary>Invokes the RefreshPkgSource method</summary>
		public System.Int32? RefreshPkgSource() {
			// Each call fetches a fresh input-parameter object for the method, so nothing set in
			// one call carries over to the next; here no input values are set.
			var methodParams = ManagementObject.GetMethodParameters("RefreshPkgSource");
			var retVal = ManagementObject.InvokeMethod("RefreshPkgSource", methodParams, null);
			// The out-parameter ReturnValue is cast with as, so a value not boxed as Int32 comes
			// back as null rather than throwing; Unlock, SetSourceSite, AddDistributionPoints and
			// AddChangeNotification end the same way.
			return retVal["ReturnValue"] as System.Int32?;
		}
		
		/// <summary>Class representation for method</summary>
		public class SMS_Package_GetNextIDReturnValue {
			/// <summary>
			/// Wraps the out-parameter object of GetNextID; its properties read from and write to
			/// that object only.
			/// </summary>
			public SMS_Package_GetNextIDReturnValue(ManagementBaseObject obj)
				{
				ManagementBaseObject = obj;
			}
			/// <summary>Provides access to the WMI object's properties and methods</summary>
			public ManagementBaseObject ManagementBaseObject { get; set; }
			/// <summary>The NextID property.</summary>
			public System.UInt32? NextID {
				get
				{
					// NextID and ReturnValue are read independently; the wrapper does not check
					// ReturnValue before exposing NextID.
					return ManagementBaseObject["NextID"] as System.UInt32?;
				}
				set
				{
					ManagementBaseObject["NextID"] = value;
				}
			}
			
			/// <summary>The ReturnValue property.</summary>
			public System.Int32? ReturnValue {
				get
				{
					return ManagementBaseObject["ReturnValue"] as System.Int32?;
				}
				set
				{
					ManagementBaseObject["ReturnValue"] = value;
				}
			}
		}
	
		/// <summary>Invokes the GetNextID method</summary>
		public static SMS_Package_GetNextIDReturnValue GetNextID(
			string siteCode = "",
			    string computerName = "."){
			            // Static methods work on the class rather than an instance, so they take
			            // their own siteCode and computerName and resolve an empty site code the
			            // same way GetInstances does.
			            if (string.IsNullOrEmpty(siteCode)) {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
			// The path names the class after a colon: computerName "." with siteCode "ABC" gives
			// \\.\root\sms\site_ABC:SMS_Package.
			var mgt = new ManagementClass("\\\\" + computerName + "\\root\\sms\\site_" + siteCode + ":SMS_Package");
			var methodParams = mgt.GetMethodParameters("GetNextID");
			var outParams = mgt.InvokeMethod("GetNextID", methodParams, null);
			// The out-parameters are returned wrapped, not inspected, so callers check ReturnValue
			// themselves.
			return new SMS_Package_GetNextIDReturnValue(outParams);
		}
		
		/// <summary>Invokes the SetNextID method</summary>
		public static System.Int32? SetNextID(System.UInt32? NextID,string siteCode = "",
			    string computerName = "."){
			            if (string.IsNullOrEmpty(siteCode)) {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
			var mgt = new ManagementClass("\\\\" + computerName + "\\root\\sms\\site_" + siteCode + ":SMS_Package");
			var methodParams = mgt.GetMethodParameters("SetNextID");
			// A null NextID is placed into the input parameters as is; no range or value check
			// happens here.
			methodParams["NextID"] = NextID;
			var outParams = mgt.InvokeMethod("SetNextID", methodParams, null);
			// Only the out-parameter ReturnValue is returned; any other out-parameters are
			// dropped.
			return outParams["ReturnValue"] as System.Int32?;
		}
		
		/// <summary>Invokes the Unlock method</summary>
		public System.Int32? Unlock() {
			// Like RefreshPkgSource, this runs on the wrapped instance and sets no input values.
			var methodParams = ManagementObject.GetMethodParameters("Unlock");
			var retVal = ManagementObject.InvokeMethod("Unlock", methodParams, null);
			return retVal["ReturnValue"] as System.Int32?;
		}
		
		/// <summary>Invokes the SetSourceSite method</summary>
		public System.Int32? SetSourceSite(string SourceSite) {
			// The fetched parameter object is filled with the single SourceSite value before
			// invocation.
			var methodParams = ManagementObject.GetMethodParameters("SetSourceSite");
			methodParams["SourceSite"] = SourceSite;
			var retVal = ManagementObject.InvokeMethod("SetSourceSite", methodParams, null);
			return retVal["ReturnValue"] as System.Int32?;
		}
		
		/// <summary>Invokes the AddDistributionPoints method</summary>
		public System.Int32? AddDistributionPoints(string[] NALPath,
			string[] SiteCode) {
			var methodParams = ManagementObject.GetMethodParameters("AddDistributionPoints");
			// NALPath and SiteCode are passed as two separate arrays; nothing here checks that
			// they have equal length or that either is non-null.
			methodParams["NALPath"] = NALPath;
			methodParams["SiteCode"] = SiteCode;
			var retVal = ManagementObject.InvokeMethod("AddDistributionPoints", methodParams, null);
			return retVal["ReturnValue"] as System.Int32?;
		}
		
		/// <summary>Invokes the AddChangeNotification method</summary>
		public System.Int32? AddChangeNotification() {
			// No input values are set; the parameter object is still fetched and passed to
			// InvokeMethod.
			var methodParams = ManagementObject.GetMethodParameters("AddChangeNotification");
			var retVal = ManagementObject.InvokeMethod("AddChangeNotification", methodParams, null);
			return retVal["ReturnValue"] as System.Int32?;
		}
		
		/// <summary>Class representation for method</summary>
		public class SMS_Package_CheckDuplicateShareNameReturnValue {
			/// <summary>
			/// Wraps the out-parameters of CheckDuplicateShareName; its five properties,
			/// IsDuplicated, the duplicate package's ID, name and type, and ReturnValue, all read
			/// from the same object.
			/// </summary>
			public SMS_Package_CheckDuplicateShareNameReturnValue(ManagementBaseObject obj)
				{
				ManagementBaseObject = obj;
			}
			/// <summary>Provides access to the WMI object's properties and methods</summary>
			public ManagementBaseObject ManagementBaseObject { get; set; }
			/// <summary>The DupPkgID property.</summary>
			public string DupPkgID {
				get
				{
					return ManagementBaseObject["DupPkgID"] as string;
				}
				set
				{
					ManagementBaseObject["DupPkgID"] = value;
				}
			}
			
			/// <summary>The DupPkgName property.</summary>
			public string DupPkgName {
				get
				{
					return ManagementBaseObject["DupPkgName"] as string;
				}
				set
				{
					ManagementBaseObject["DupPkgName"] = value;
				}
			}
			
			/// <summary>The DupPkgType property.</summary>
			public System.Int32? DupPkgType {
				get
				{
					// DupPkgType is read as Int32?, unlike the UInt32? PackageType of the outer
					// class, so the two need a conversion before they are compared.
					return ManagementBaseObject["DupPkgType"] as System.Int32?;
				}
				set
				{
					ManagementBaseObject["DupPkgType"] = value;
				}
			}
			
			/// <summary>The IsDuplicated property.</summary>
			public System.Boolean? IsDuplicated {
				get
				{
					return ManagementBaseObject["IsDuplicated"] as System.Boolean?;
				}
				set
				{
					ManagementBaseObject["IsDuplicated"] = value;
				}
			}
			
			/// <summary>The ReturnValue property.</summary>
			public System.Int32? ReturnValue {
				get
				{
					return ManagementBaseObject["ReturnValue"] as System.Int32?;
				}
				set
				{
					ManagementBaseObject["ReturnValue"] = value;
				}
			}
		}
	
		/// <summary>Invokes the CheckDuplicateShareName method</summary>
		public static SMS_Package_CheckDuplicateShareNameReturnValue CheckDuplicateShareName(
			string PackageID,
			string ShareName,string siteCode = "",
			    string computerName = "."){
			            if (string.IsNullOrEmpty(siteCode)) {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
			// The class path is built exactly as in GetNextID, with the site code resolved first
			// when empty.
			var mgt = new ManagementClass("\\\\" + computerName + "\\root\\sms\\site_" + siteCode + ":SMS_Package");
			var methodParams = mgt.GetMethodParameters("CheckDuplicateShareName");
			methodParams["PackageID"] = PackageID;
			methodParams["ShareName"] = ShareName;
			var outParams = mgt.InvokeMethod("CheckDuplicateShareName", methodParams, null);
			// PackageID and ShareName are sent as given; the caller reads IsDuplicated and the
			// duplicate details from the returned wrapper.
			return new SMS_Package_CheckDuplicateShareNameReturnValue(outParams);
		}
		
		/// <summary>Class representation for method</summary>
		public class SMS_Package_CheckDuplicateSourceNameReturnValue {
			/// <summary>
			/// Has the same five properties as the share-name result class but is a separate type,
			/// so the two results are not assignable to each other.
			/// </summary>
			public SMS_Package_CheckDuplicateSourceNameReturnValue(ManagementBaseObject obj)
				{
				ManagementBaseObject = obj;
			}
			/// <summary>Provides access to the WMI object's properties and methods</summary>
			public ManagementBaseObject ManagementBaseObject { get; set; }
			/// <summary>The DupPkgID property.</summary>
			public string DupPkgID {
				get
				{
					return ManagementBaseObject["DupPkgID"] as string;
				}
				set
				{
					ManagementBaseObject["DupPkgID"] = value;
				}
			}
			
			/// <summary>The DupPkgName property.</summary>
			public string DupPkgName {
				get
				{
					return ManagementBaseObject["DupPkgName"] as string;
				}
				set
				{
					ManagementBaseObject["DupPkgName"] = value;
				}
			}
			
			/// <summary>The DupPkgType property.</summary>
			public System.Int32? DupPkgType {
				get
				{
					return ManagementBaseObject["DupPkgType"] as System.Int32?;
				}
				set
				{
					ManagementBaseObject["DupPkgType"] = value;
				}
			}
			
			/// <summary>The IsDuplicated property.</summary>
			public System.Boolean? IsDuplicated {
				get
				{
					return ManagementBaseObject["IsDuplicated"] as System.Boolean?;
				}
				set
				{
					ManagementBaseObject["IsDuplicated"] = value;
				}
			}
			
			/// <summary>The ReturnValue property.</summary>
			public System.Int32? ReturnValue {
				get
				{
					return ManagementBaseObject["ReturnValue"] as System.Int32?;
				}
				set
				{
					ManagementBaseObject["ReturnValue"] = value;
				}
			}
		}
	
		/// <summary>Invokes the CheckDuplicateSourceName method</summary>
		public static SMS_Package_CheckDuplicateSourceNameReturnValue CheckDuplicateSourceName(
			string PackageID,
			string SourceName,
			string SourceSite,string siteCode = "",
			    string computerName = "."){
			            if (string.IsNullOrEmpty(siteCode)) {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
			var mgt = new ManagementClass("\\\\" + computerName + "\\root\\sms\\site_" + siteCode + ":SMS_Package");
			var methodParams = mgt.GetMethodParameters("CheckDuplicateSourceName");
			methodParams["PackageID"] = PackageID;
			methodParams["SourceName"] = SourceName;
			// Three input values are set by name before the invocation: PackageID, SourceName and
			// SourceSite.
			methodParams["SourceSite"] = SourceSite;
			var outParams = mgt.InvokeMethod("CheckDuplicateSourceName", methodParams, null);
			return new SMS_Package_CheckDuplicateSourceNameReturnValue(outParams);
		}
		
		/// <summary>Class representation for method</summary>
		public class SMS_Package_CheckPackageShareForTaskSequenceDeploymentReturnValue {
			/// <summary>
			/// Wraps the out-parameters of CheckPackageShareForTaskSequenceDeployment: an IsValid
			/// flag, two string arrays of deployment IDs and names, and ReturnValue.
			/// </summary>
			public SMS_Package_CheckPackageShareForTaskSequenceDeploymentReturnValue(ManagementBaseObject obj)
				{
				ManagementBaseObject = obj;
			}
			/// <summary>Provides access to the WMI object's properties and methods</summary>
			public ManagementBaseObject ManagementBaseObject { get; set; }
			/// <summary>The InvalidTaskSequenceDeploymentIDs property.</summary>
			public string[] InvalidTaskSequenceDeploymentIDs {
				get
				{
					// The ID and name arrays are separate properties; nothing here relates their
					// elements to each other.
					return ManagementBaseObject["InvalidTaskSequenceDeploymentIDs"] as string[];
				}
				set
				{
					ManagementBaseObject["InvalidTaskSequenceDeploymentIDs"] = value;
				}
			}
			
			/// <summary>The InvalidTaskSequenceDeploymentNames property.</summary>
			public string[] InvalidTaskSequenceDeploymentNames {
				get
				{
					return ManagementBaseObject["InvalidTaskSequenceDeploymentNames"] as string[];
				}
				set
				{
					ManagementBaseObject["InvalidTaskSequenceDeploymentNames"] = value;
				}
			}
			
			/// <summary>The IsValid property.</summary>
			public System.Boolean? IsValid {
				get
				{
					return ManagementBaseObject["IsValid"] as System.Boolean?;
				}
				set
				{
					ManagementBaseObject["IsValid"] = value;
				}
			}
			
			/// <summary>The ReturnValue property.</summary>
			public System.Int32? ReturnValue {
				get
				{
					return ManagementBaseObject["ReturnValue"] as System.Int32?;
				}
				set
				{
					ManagementBaseObject["ReturnValue"] = value;
				}
			}
		}
	
		/// <summary>Invokes the CheckPackageShareForTaskSequenceDeployment method</summary>
		public static SMS_Package_CheckPackageShareForTaskSequenceDeploymentReturnValue CheckPackageShareForTaskSequenceDeployment(
			string PackageID,string siteCode = "",
			    string computerName = "."){
			            if (string.IsNullOrEmpty(siteCode)) {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
			var mgt = new ManagementClass("\\\\" + computerName + "\\root\\sms\\site_" + siteCode + ":SMS_Package");
			var methodParams = mgt.GetMethodParameters("CheckPackageShareForTaskSequenceDeployment");
			// Only PackageID is sent; the result is returned wrapped without checking IsValid or
			// ReturnValue.
			methodParams["PackageID"] = PackageID;
			var outParams = mgt.InvokeMethod("CheckPackageShareForTaskSequenceDeployment", methodParams, null);
			return new SMS_Package_CheckPackageShareForTaskSequenceDeploymentReturnValue(outParams);
		}
    }
    
	/// <summary>SMS_UserApplicationRequest</summary>
	public class SMS_UserApplicationRequest
    {
        /// <summary>
        /// Like the SMS_Package constructor, stores the object without a null check; Approve, Deny
        /// and all properties dereference it.
        /// </summary>
        public SMS_UserApplicationRequest(ManagementObject obj)
        	{
        	ManagementObject = obj;
        }
        		/// <summary>
        		/// Same flow as SMS_Package.GetInstances, querying SMS_UserApplicationRequest
        		/// instead: resolve an empty site code, connect, append the optional where clause
        		/// and wrap each result.
        		/// </summary>
        		public static IList<SMS_UserApplicationRequest> GetInstances(
			string siteCode = "",
			string computerName = ".",
			string filter = "",
			int connectTimeout = 20)
        {
            var retValue = new List<SMS_UserApplicationRequest>();
              if (string.IsNullOrEmpty(siteCode)) {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            // Compose query
            var scope = new ManagementScope("\\\\" + computerName + "\\root\\sms\\site_" + siteCode);
            scope.Connect();
            var queryString = "select * from SMS_UserApplicationRequest";
            if (!(string.IsNullOrEmpty(filter)))
            {
                // As above, the filter text becomes the where clause verbatim, for example
                // UserSid='S-1-5-0' becomes select * from SMS_UserApplicationRequest where
                // UserSid='S-1-5-0'.
                queryString = (queryString + (" where " + filter));
            }
            var query = new ObjectQuery(queryString);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // Again in minutes: connectTimeout 5 gives a five-minute timeout.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject currentObject in results)
                    {
                        retValue.Add(new SMS_UserApplicationRequest(currentObject));
                    }
                }
            }

            return retValue;
        }
		/// <summary>Provides access to the WMI object's properties and methods</summary>
		public ManagementObject ManagementObject { get; set; }
		/// <summary>The Application property.</summary>
		public string Application {
			get
			{
				return ManagementObject["Application"] as string;
			}
			set
			{
				ManagementObject["Application"] = value;
			}
		}
		
		/// <summary>The CI_UniqueID property.</summary>
		public string CI_UniqueID {
			get
			{
				return ManagementObject["CI_UniqueID"] as string;
			}
			set
			{
				ManagementObject["CI_UniqueID"] = value;
			}
		}
		
		/// <summary>The Comments property.</summary>
		public string Comments {
			get
			{
				return ManagementObject["Comments"] as string;
			}
			set
			{
				ManagementObject["Comments"] = value;
			}
		}
		
		/// <summary>The CurrentState property.</summary>
		public System.UInt32? CurrentState {
			get
			{
				// CurrentState is a bare UInt32?; no meaning is attached to its values in this
				// class.
				return ManagementObject["CurrentState"] as System.UInt32?;
			}
			set
			{
				ManagementObject["CurrentState"] = value;
			}
		}
		
		/// <summary>The LastModifiedBy property.</summary>
		public string LastModifiedBy {
			get
			{
				return ManagementObject["LastModifiedBy"] as string;
			}
			set
			{
				ManagementObject["LastModifiedBy"] = value;
			}
		}
		
		/// <summary>The LastModifiedDate property.</summary>
		public System.DateTime? LastModifiedDate {
			get
			{
				// Parses LastModifiedDate with the same null check and DMTF conversion as the
				// SMS_Package date properties.
				if (ManagementObject["LastModifiedDate"] != null) { return ManagementDateTimeConverter.ToDateTime(ManagementObject["LastModifiedDate"] as string); }
				return null;
			}
			set
			{
				ManagementObject["LastModifiedDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
			}
		}
		
		/// <summary>The ModelName property.</summary>
		public string ModelName {
			get
			{
				return ManagementObject["ModelName"] as string;
			}
			set
			{
				ManagementObject["ModelName"] = value;
			}
		}
		
		/// <summary>The RequestGuid property.</summary>
		public string RequestGuid {
			get
			{
				return ManagementObject["RequestGuid"] as string;
			}
			set
			{
				ManagementObject["RequestGuid"] = value;
			}
		}
		
		/// <summary>The RequestHistory property.</summary>
		public object[] RequestHistory {
			get
			{
				// RequestHistory is exposed as an untyped object[]; its elements are not wrapped
				// here.
				return ManagementObject["RequestHistory"] as object[];
			}
			set
			{
				ManagementObject["RequestHistory"] = value;
			}
		}
		
		/// <summary>The User property.</summary>
		public string User {
			get
			{
				return ManagementObject["User"] as string;
			}
			set
			{
				ManagementObject["User"] = value;
			}
		}
		
		/// <summary>The UserSid property.</summary>
		public string UserSid {
			get
			{
				return ManagementObject["UserSid"] as string;
			}
			set
			{
				ManagementObject["UserSid"] = value;
			}
		}
		/// <summary>Invokes the Approve method</summary>
		public void Approve(string Comments) {
			// The method's out-parameters are discarded, so the caller gets no return code; a
			// failure shows up only as an exception from InvokeMethod.
			var methodParams = ManagementObject.GetMethodParameters("Approve");
			// The Comments argument goes only into the method's input parameters; the wrapped
			// object's own Comments property is not changed by this code.
			methodParams["Comments"] = Comments;
			ManagementObject.InvokeMethod("Approve", methodParams, null);
		}
		
		/// <summary>Invokes the Deny method</summary>
		public void Deny(string Comments) {
			// Deny mirrors Approve: one Comments input, no return value, and a failure seen only
			// as an exception.
			var methodParams = ManagementObject.GetMethodParameters("Deny");
			methodParams["Comments"] = Comments;
			ManagementObject.InvokeMethod("Deny", methodParams, null);
		}
    }
}

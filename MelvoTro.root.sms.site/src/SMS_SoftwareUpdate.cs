/*
 * Wraps one WMI instance of SMS_SoftwareUpdate from the root\sms\site_<code> namespace so that its
 * properties and methods can be used as typed C# members. Each property reads or writes one named
 * field of the wrapped ManagementObject through its indexer, and the date properties convert
 * between DMTF strings and DateTime?. GetInstances builds the namespace path, runs a WQL select
 * and wraps each row, and the instance methods then call WMI methods on that row. SyncNow and
 * FilterUpdates need no row because they call methods on the class object, while GetEULA and
 * FilterUpdates return small nested wrappers over the WMI out-parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.sms.site
{
    /// <summary>
    /// Holds no state of its own beyond the wrapped object, so two wrappers built over the same
    /// ManagementObject see each other's property writes.
    /// </summary>
    public class SMS_SoftwareUpdate
    {
        /// <summary>
        /// Every property and instance method dereferences this object, so it must be set, either
        /// by the constructor or later, before any member is used. A property setter only changes
        /// this in-memory object, and the change reaches the site only when Put is called on it.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// String properties use the as cast, so a missing value (DBNull is not returned by the
        /// indexer, null is) or a value of another type comes back as null instead of throwing.
        /// </summary>
        public string ApplicabilityCondition
        {
            get { return ManagementObject["ApplicabilityCondition"] as string; }
            set { ManagementObject["ApplicabilityCondition"] = value; }
        }
        public string ArticleID
        {
            get { return ManagementObject["ArticleID"] as string; }
            set { ManagementObject["ArticleID"] = value; }
        }
        public string BulletinID
        {
            get { return ManagementObject["BulletinID"] as string; }
            set { ManagementObject["BulletinID"] = value; }
        }
        /// <summary>
        /// Array properties come back only when WMI boxed the value as exactly string[]; any other
        /// array type gives null, and a null array means no value rather than an empty one.
        /// </summary>
        public string[] CategoryInstance_UniqueIDs
        {
            get { return ManagementObject["CategoryInstance_UniqueIDs"] as string[]; }
            set { ManagementObject["CategoryInstance_UniqueIDs"] = value; }
        }
        /// <summary>
        /// The as uint? cast succeeds only when the boxed value is a uint; a value boxed as int or
        /// ushort unboxes to null here, not to a converted number.
        /// </summary>
        public uint? CI_ID
        {
            get { return ManagementObject["CI_ID"] as uint?; }
            set { ManagementObject["CI_ID"] = value; }
        }
        public string CI_UniqueID
        {
            get { return ManagementObject["CI_UniqueID"] as string; }
            set { ManagementObject["CI_UniqueID"] = value; }
        }
        public uint? CIType_ID
        {
            get { return ManagementObject["CIType_ID"] as uint?; }
            set { ManagementObject["CIType_ID"] = value; }
        }
        public uint? CIVersion
        {
            get { return ManagementObject["CIVersion"] as uint?; }
            set { ManagementObject["CIVersion"] = value; }
        }
        public string CreatedBy
        {
            get { return ManagementObject["CreatedBy"] as string; }
            set { ManagementObject["CreatedBy"] = value; }
        }
        public uint? CustomSeverity
        {
            get { return ManagementObject["CustomSeverity"] as uint?; }
            set { ManagementObject["CustomSeverity"] = value; }
        }
        public string CustomSeverityName
        {
            get { return ManagementObject["CustomSeverityName"] as string; }
            set { ManagementObject["CustomSeverityName"] = value; }
        }
        /// <summary>
        /// Dates are held in WMI as DMTF strings; the null check returns null for an unset value,
        /// and otherwise the string is parsed by ManagementDateTimeConverter, so a value of
        /// 20240101000000.000000+000 style becomes a DateTime in local time.
        /// </summary>
        public DateTime? DateCreated
        {
            get { if (ManagementObject["DateCreated"] != null)
                        return System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["DateCreated"] as string);
                    return null;
                }
            // The setter turns a DateTime back into a DMTF string with ToDmtfDateTime, and passing
            // null clears the field instead of writing a placeholder date. The other date
            // properties below repeat this read and write pattern with their own field names.
            set { ManagementObject["DateCreated"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }
        public DateTime? DateLastModified
        {
            get { if (ManagementObject["DateLastModified"] != null)
                        return System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["DateLastModified"] as string);
                    return null;
                }
            set { ManagementObject["DateLastModified"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }
        public DateTime? DatePosted
        {
            get { if (ManagementObject["DatePosted"] != null)
                        return System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["DatePosted"] as string);
                    return null;
                }
            set { ManagementObject["DatePosted"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }
        public DateTime? DateRevised
        {
            get { if (ManagementObject["DateRevised"] != null)
                        return System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["DateRevised"] as string);
                    return null;
                }
            set { ManagementObject["DateRevised"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }
        public DateTime? EffectiveDate
        {
            get { if (ManagementObject["EffectiveDate"] != null)
                        return System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["EffectiveDate"] as string);
                    return null;
                }
            set { ManagementObject["EffectiveDate"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }
        /// <summary>
        /// A uint value, unlike the bool? properties such as EULAExists below, so callers compare
        /// it as a number.
        /// </summary>
        public uint? EULAAccepted
        {
            get { return ManagementObject["EULAAccepted"] as uint?; }
            set { ManagementObject["EULAAccepted"] = value; }
        }
        /// <summary>
        /// Boolean properties return null both when the field is unset and when it was boxed as a
        /// type other than bool.
        /// </summary>
        public bool? EULAExists
        {
            get { return ManagementObject["EULAExists"] as bool?; }
            set { ManagementObject["EULAExists"] = value; }
        }
        public DateTime? EULASignoffDate
        {
            get { if (ManagementObject["EULASignoffDate"] != null)
                        return System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["EULASignoffDate"] as string);
                    return null;
                }
            set { ManagementObject["EULASignoffDate"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }
        public string EULASignoffUser
        {
            get { return ManagementObject["EULASignoffUser"] as string; }
            set { ManagementObject["EULASignoffUser"] = value; }
        }
        public uint? ExecutionContext
        {
            get { return ManagementObject["ExecutionContext"] as uint?; }
            set { ManagementObject["ExecutionContext"] = value; }
        }
        public bool? IsBundle
        {
            get { return ManagementObject["IsBundle"] as bool?; }
            set { ManagementObject["IsBundle"] = value; }
        }
        public bool? IsContentProvisioned
        {
            get { return ManagementObject["IsContentProvisioned"] as bool?; }
            set { ManagementObject["IsContentProvisioned"] = value; }
        }
        public bool? IsDeployable
        {
            get { return ManagementObject["IsDeployable"] as bool?; }
            set { ManagementObject["IsDeployable"] = value; }
        }
        public bool? IsDeployed
        {
            get { return ManagementObject["IsDeployed"] as bool?; }
            set { ManagementObject["IsDeployed"] = value; }
        }
        public bool? IsDigest
        {
            get { return ManagementObject["IsDigest"] as bool?; }
            set { ManagementObject["IsDigest"] = value; }
        }
        public bool? IsEnabled
        {
            get { return ManagementObject["IsEnabled"] as bool?; }
            set { ManagementObject["IsEnabled"] = value; }
        }
        public bool? IsExpired
        {
            get { return ManagementObject["IsExpired"] as bool?; }
            set { ManagementObject["IsExpired"] = value; }
        }
        public bool? IsHidden
        {
            get { return ManagementObject["IsHidden"] as bool?; }
            set { ManagementObject["IsHidden"] = value; }
        }
        public bool? IsLatest
        {
            get { return ManagementObject["IsLatest"] as bool?; }
            set { ManagementObject["IsLatest"] = value; }
        }
        public bool? IsMetadataOnlyUpdate
        {
            get { return ManagementObject["IsMetadataOnlyUpdate"] as bool?; }
            set { ManagementObject["IsMetadataOnlyUpdate"] = value; }
        }
        public bool? IsOfflineServiceable
        {
            get { return ManagementObject["IsOfflineServiceable"] as bool?; }
            set { ManagementObject["IsOfflineServiceable"] = value; }
        }
        public bool? IsQuarantined
        {
            get { return ManagementObject["IsQuarantined"] as bool?; }
            set { ManagementObject["IsQuarantined"] = value; }
        }
        public bool? IsSuperseded
        {
            get { return ManagementObject["IsSuperseded"] as bool?; }
            set { ManagementObject["IsSuperseded"] = value; }
        }
        public bool? IsUserDefined
        {
            get { return ManagementObject["IsUserDefined"] as bool?; }
            set { ManagementObject["IsUserDefined"] = value; }
        }
        public bool? IsVersionCompatible
        {
            get { return ManagementObject["IsVersionCompatible"] as bool?; }
            set { ManagementObject["IsVersionCompatible"] = value; }
        }
        public string LastModifiedBy
        {
            get { return ManagementObject["LastModifiedBy"] as string; }
            set { ManagementObject["LastModifiedBy"] = value; }
        }
        public DateTime? LastStatusTime
        {
            get { if (ManagementObject["LastStatusTime"] != null)
                        return System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["LastStatusTime"] as string);
                    return null;
                }
            set { ManagementObject["LastStatusTime"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }
        public string[] LocalizedCategoryInstanceNames
        {
            get { return ManagementObject["LocalizedCategoryInstanceNames"] as string[]; }
            set { ManagementObject["LocalizedCategoryInstanceNames"] = value; }
        }
        public string LocalizedDescription
        {
            get { return ManagementObject["LocalizedDescription"] as string; }
            set { ManagementObject["LocalizedDescription"] = value; }
        }
        public string LocalizedDisplayName
        {
            get { return ManagementObject["LocalizedDisplayName"] as string; }
            set { ManagementObject["LocalizedDisplayName"] = value; }
        }
        /// <summary>
        /// Embedded-object arrays are read through as object[]; because arrays of reference types
        /// are covariant, an array such as ManagementBaseObject[] passes this cast and its elements
        /// are returned uncast.
        /// </summary>
        public object[] LocalizedEulas
        {
            get { return ManagementObject["LocalizedEulas"] as object[]; }
            set { ManagementObject["LocalizedEulas"] = value; }
        }
        public object[] LocalizedInformation
        {
            get { return ManagementObject["LocalizedInformation"] as object[]; }
            set { ManagementObject["LocalizedInformation"] = value; }
        }
        public string LocalizedInformativeURL
        {
            get { return ManagementObject["LocalizedInformativeURL"] as string; }
            set { ManagementObject["LocalizedInformativeURL"] = value; }
        }
        public uint? LocalizedPropertyLocaleID
        {
            get { return ManagementObject["LocalizedPropertyLocaleID"] as uint?; }
            set { ManagementObject["LocalizedPropertyLocaleID"] = value; }
        }
        public uint? MaxExecutionTime
        {
            get { return ManagementObject["MaxExecutionTime"] as uint?; }
            set { ManagementObject["MaxExecutionTime"] = value; }
        }
        public uint? ModelID
        {
            get { return ManagementObject["ModelID"] as uint?; }
            set { ManagementObject["ModelID"] = value; }
        }
        public string ModelName
        {
            get { return ManagementObject["ModelName"] as string; }
            set { ManagementObject["ModelName"] = value; }
        }
        public uint? NumMissing
        {
            get { return ManagementObject["NumMissing"] as uint?; }
            set { ManagementObject["NumMissing"] = value; }
        }
        public uint? NumNotApplicable
        {
            get { return ManagementObject["NumNotApplicable"] as uint?; }
            set { ManagementObject["NumNotApplicable"] = value; }
        }
        public uint? NumPresent
        {
            get { return ManagementObject["NumPresent"] as uint?; }
            set { ManagementObject["NumPresent"] = value; }
        }
        public uint? NumTotal
        {
            get { return ManagementObject["NumTotal"] as uint?; }
            set { ManagementObject["NumTotal"] = value; }
        }
        public uint? NumUnknown
        {
            get { return ManagementObject["NumUnknown"] as uint?; }
            set { ManagementObject["NumUnknown"] = value; }
        }
        public uint? PercentCompliant
        {
            get { return ManagementObject["PercentCompliant"] as uint?; }
            set { ManagementObject["PercentCompliant"] = value; }
        }
        public uint? PermittedUses
        {
            get { return ManagementObject["PermittedUses"] as uint?; }
            set { ManagementObject["PermittedUses"] = value; }
        }
        public string[] PlatformCategoryInstance_UniqueIDs
        {
            get { return ManagementObject["PlatformCategoryInstance_UniqueIDs"] as string[]; }
            set { ManagementObject["PlatformCategoryInstance_UniqueIDs"] = value; }
        }
        public uint? PlatformType
        {
            get { return ManagementObject["PlatformType"] as uint?; }
            set { ManagementObject["PlatformType"] = value; }
        }
        public bool? RequiresExclusiveHandling
        {
            get { return ManagementObject["RequiresExclusiveHandling"] as bool?; }
            set { ManagementObject["RequiresExclusiveHandling"] = value; }
        }
        public uint? RevisionNumber
        {
            get { return ManagementObject["RevisionNumber"] as uint?; }
            set { ManagementObject["RevisionNumber"] = value; }
        }
        public object[] SDMPackageLocalizedData
        {
            get { return ManagementObject["SDMPackageLocalizedData"] as object[]; }
            set { ManagementObject["SDMPackageLocalizedData"] = value; }
        }
        public uint? SDMPackageVersion
        {
            get { return ManagementObject["SDMPackageVersion"] as uint?; }
            set { ManagementObject["SDMPackageVersion"] = value; }
        }
        public string SDMPackageXML
        {
            get { return ManagementObject["SDMPackageXML"] as string; }
            set { ManagementObject["SDMPackageXML"] = value; }
        }
        public string[] SecuredScopeNames
        {
            get { return ManagementObject["SecuredScopeNames"] as string[]; }
            set { ManagementObject["SecuredScopeNames"] = value; }
        }
        public string SedoObjectVersion
        {
            get { return ManagementObject["SedoObjectVersion"] as string; }
            set { ManagementObject["SedoObjectVersion"] = value; }
        }
        public uint? Severity
        {
            get { return ManagementObject["Severity"] as uint?; }
            set { ManagementObject["Severity"] = value; }
        }
        public string SeverityName
        {
            get { return ManagementObject["SeverityName"] as string; }
            set { ManagementObject["SeverityName"] = value; }
        }
        /// <summary>
        /// Size is read as long?, so it is the one numeric property here that needs a 64-bit boxed
        /// value; a value boxed as ulong or uint would give null.
        /// </summary>
        public long? Size
        {
            get { return ManagementObject["Size"] as long?; }
            set { ManagementObject["Size"] = value; }
        }
        public string SourceSite
        {
            get { return ManagementObject["SourceSite"] as string; }
            set { ManagementObject["SourceSite"] = value; }
        }
        public string[] UpdateLocales
        {
            get { return ManagementObject["UpdateLocales"] as string[]; }
            set { ManagementObject["UpdateLocales"] = value; }
        }
        /// <summary>
        /// Creates an instance of the SMS_SoftwareUpdate class
        /// <param name="obj">A management object obtained from a query</param>
        /// </summary>
        public SMS_SoftwareUpdate(ManagementObject obj)
        {
            // Stores the reference without copying or validating it; a null obj only fails later,
            // on first property or method use.
            ManagementObject = obj;
        }

        /// <summary>
        /// Gets an instance of SMS_SoftwareUpdate. If no siteCode is provided, it will be determined by using the SiteServerHelper.
        /// </summary>
        /// <param name="siteCode">SCCM Site Code</param>
        /// <param name="computerName">Computer to connect to. Default is local machine</param>
        /// <param name="filter">Filter to apply to this query (do not include the select statement). Ex: "ID=1". Logic operations must be capitalized.</param>
        /// <param name="connectTimeout">Wait time in minutes before returning an error. Default = 20 (20 Minutes)</param>
        public static IList<SMS_SoftwareUpdate> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Starts empty, so a query with no matches returns an empty list, never null.
            List<SMS_SoftwareUpdate> objectList = new List<SMS_SoftwareUpdate>();
            // An empty or null site code is looked up from the target computer, which costs an
            // extra call before the query runs.
            if (string.IsNullOrEmpty(siteCode))
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            // Builds a path such as \\.\root\sms\site_ABC for the local computer with site code
            // ABC; both parts are pasted in as given, with no checks.
            ManagementScope management = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            // Connects explicitly so that a wrong computer name or site code fails here, before
            // the searcher is built.
            management.Connect();
            string statement = @"select * from SMS_SoftwareUpdate";
            // The filter is appended verbatim after where, so filter "ID=1" yields select * from
            // SMS_SoftwareUpdate where ID=1, and its quoting is the caller's job.
            if (!string.IsNullOrEmpty(filter))
                statement += " where " + filter;
            ObjectQuery objectQuery = new ObjectQuery(statement);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(management, objectQuery))
            {
                // TimeSpan(0, connectTimeout, 0) reads hours, minutes, seconds, so the default 20
                // sets a 20-minute limit on the searcher's operations; a zero or negative value is
                // passed through unchanged.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The result collection is disposed once the loop ends, while the individual
                // ManagementObject rows stay referenced by the wrappers in the returned list.
                using (ManagementObjectCollection results = searcher.Get())
                    foreach (ManagementObject candidate in results)
                        objectList.Add(new SMS_SoftwareUpdate(candidate));
            }
            // Each wrapper holds a live row, so the instance methods below can be called on any
            // returned element.
            return objectList;
        }
        // Method SetEnforcement 

        // Summary:
        //     This method sets the enforcement for the SMS_SoftwareUpdate object. The enforcement
        //     is the effective date that the software update will be available to clients
        //     for installation.
        //
        // Parameters:
        //   EffectiveDate:
        //     The timestamp from which the software update effects.
        //
        //   Enforced:
        //     If set to TRUE, the software update will be made available to clients.
        //
        // Returns:
        //     Return Code
        public int? SetEnforcement(string EffectiveDate, Boolean? Enforced)
        {
            // The null initial value is overwritten at once; the input parameter object has to
            // come from GetMethodParameters so that it carries the WMI method's parameter schema.
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("SetEnforcement");
            // EffectiveDate is passed through as a raw string; the date properties of this class
            // hold DMTF strings, and ToDmtfDateTime is what produces that form from a DateTime.
            inParams["EffectiveDate"] = EffectiveDate;
            inParams["Enforced"] = Enforced;
            // Invoked on this instance rather than on the class, so it applies to the update row
            // this wrapper holds; a WMI failure surfaces as an exception, not a return code.
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetEnforcement", inParams, null);
            // If the provider boxes ReturnValue as a type other than int, such as uint, the as
            // cast returns null instead of the code.
            return outParams["ReturnValue"] as int?;
        }
        // Method AcceptEULA 

        // Summary:
        //     This method sets whether the EULA of the software update is accepted.
        //
        // Parameters:
        //   Accepted:
        //     Whether the EULA is accepted.
        //
        // Returns:
        //     Return Code
        public int? AcceptEULA(Boolean? Accepted)
        {
            ManagementBaseObject inParams = null;
            // Same schema-then-invoke sequence as SetEnforcement; Accepted may be null, which
            // leaves the WMI parameter unset.
            inParams = ManagementObject.GetMethodParameters("AcceptEULA");
            inParams["Accepted"] = Accepted;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("AcceptEULA", inParams, null);
            // The same as int? rule applies, so a null result can mean either no value or a value
            // boxed as another integer type.
            return outParams["ReturnValue"] as int?;
        }
        // Method GetEULA 

        // Summary:
        //     This method returns the EULA text.
        //
        // Returns:
        //     The EULA text and the Return Code
        public SMS_SoftwareUpdate_GetEULAReturnValue GetEULA()
        {
            ManagementBaseObject inParams = null;
            // GetEULA takes no arguments, but the empty input object is still fetched and passed
            // to InvokeMethod as in the other calls.
            inParams = ManagementObject.GetMethodParameters("GetEULA");
            // The whole out-parameter object is kept in the wrapper, so both the EULA text and the
            // return code can be read from it later.
            return new SMS_SoftwareUpdate_GetEULAReturnValue(ManagementObject.InvokeMethod("GetEULA", inParams, null));
        }
        // Method SyncNow 

        // Summary:
        //     This method kicks off the sync process between Software Update Point and WSUS.
        //     It only makes sense to call this method on the Software Update Point.
        //
        // Parameters:
        //   fullSync:
        //     TRUE = force a full sync FALSE = only fetch changes
        //
        // Returns:
        //     ReturnValue
        public static int? SyncNow(Boolean? fullSync, string siteCode = "", string computerName = ".")
        {
            // Same site-code lookup as GetInstances, so an empty siteCode triggers a query against
            // computerName first.
            if (string.IsNullOrEmpty(siteCode))
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            // The path ends in :SMS_SoftwareUpdate, which names the class itself; SyncNow runs as
            // a static method, so no instance row is needed, and no explicit Connect is called
            // because the class object binds on first use.
            ManagementClass oClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":" + "SMS_SoftwareUpdate");
            ManagementBaseObject inParams = null;
            inParams = oClass.GetMethodParameters("SyncNow");
            // fullSync true asks for a full sync and false for changes only; null leaves the
            // parameter unset and lets the provider decide.
            inParams["fullSync"] = fullSync;
            ManagementBaseObject outParams = oClass.InvokeMethod("SyncNow", inParams, null);
            // Reads ReturnValue with the same as int? cast as the instance methods, with the same
            // null result for other boxed types.
            return outParams["ReturnValue"] as int?;
        }
        // Method FilterUpdates 

        // Summary:
        //     Returns a bitmask indicating which update IDs match a filter XML file.
        //
        // Parameters:
        //   siteCode:
        //     The Site's three character site code. If not supplied, the value to SiteServerHelper's GetSiteCode method will be used to pull the CM site server's site code.
        //
        //   FilterRuleXml:
        //     Filter rule represented in stringied XML format.
        //
        // Returns:
        //     FilterResult, MaxUpdatesPerDeployment and ReturnValue
        public static SMS_SoftwareUpdate_FilterUpdatesReturnValue FilterUpdates(string FilterRuleXml, string siteCode = "", string computerName = ".")
        {
            // Resolves the site code the same way as SyncNow before building the class path.
            if (string.IsNullOrEmpty(siteCode))
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            ManagementClass oClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":" + "SMS_SoftwareUpdate");
            ManagementBaseObject inParams = null;
            // FilterUpdates is also called on the class object, so it can run without first
            // fetching any update rows with GetInstances.
            inParams = oClass.GetMethodParameters("FilterUpdates");
            // The rule is sent as one XML string; nothing here parses or checks it before the
            // call.
            inParams["FilterRuleXml"] = FilterRuleXml;
            // The raw out-parameter object is wrapped so FilterResult, MaxUpdatesPerDeployment and
            // ReturnValue can be read from it in any order.
            return new SMS_SoftwareUpdate_FilterUpdatesReturnValue(oClass.InvokeMethod("FilterUpdates", inParams, null));
        }
        /// <summary>
        /// Reads fields of the GetEULA out-parameters by name; its setters only change the local
        /// out-parameter object and have no effect on the site.
        /// </summary>
        public class SMS_SoftwareUpdate_GetEULAReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public string EULA
            {
                // Returns null when the call produced no EULA text or stored it as something other
                // than a string.
                get { return ManagementBaseObject["EULA"] as string; }
                set { ManagementBaseObject["EULA"] = value; }
            }
            public int? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as int?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            /// <summary>
            /// Keeps the reference as given; a null obj only fails when a property is read.
            /// </summary>
            public SMS_SoftwareUpdate_GetEULAReturnValue(ManagementBaseObject obj) { ManagementBaseObject = obj; }
        }

        /// <summary>
        /// Reads fields of the FilterUpdates out-parameters; like the GetEULA wrapper, it holds
        /// only the object passed to its constructor.
        /// </summary>
        public class SMS_SoftwareUpdate_FilterUpdatesReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public uint?[] FilterResult
            {
                // The raw uint[] is copied element by element into a new uint?[], so changes to
                // the returned array do not touch the WMI object. For raw {5, 0, 7} the result is
                // {5, 0, 7} typed as uint?; a missing value or one that is not uint[] gives null.
                get { uint[] raw = ManagementBaseObject["FilterResult"] as uint[]; return raw == null ? null : raw.Select(x => (uint?)x).ToArray(); }
                // The setter stores the array object as given, without converting it back to
                // uint[].
                set { ManagementBaseObject["FilterResult"] = value; }
            }
            public uint? MaxUpdatesPerDeployment
            {
                // Uses the same as uint? rule as the properties of the outer class, so a value
                // boxed as another type reads as null.
                get { return ManagementBaseObject["MaxUpdatesPerDeployment"] as uint?; }
                set { ManagementBaseObject["MaxUpdatesPerDeployment"] = value; }
            }
            public int? ReturnValue
            {
                // ReturnValue follows the same as int? rule as the static and instance methods
                // above.
                get { return ManagementBaseObject["ReturnValue"] as int?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            /// <summary>
            /// Stores the out-parameter object without copying it, so every property reads the
            /// current state of that one object.
            /// </summary>
            public SMS_SoftwareUpdate_FilterUpdatesReturnValue(ManagementBaseObject obj) { ManagementBaseObject = obj; }
        }
    }
}

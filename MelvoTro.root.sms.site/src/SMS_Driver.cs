/*
 * Wraps one WMI instance of the SMS_Driver class in a site namespace and exposes each WMI property
 * as a typed .NET property. Each getter reads the wrapped ManagementObject by property name, and
 * each setter writes to it. GetInstances connects to the namespace built from a computer name and
 * site code, runs a WQL select with an optional where clause, and wraps every returned object.
 * CreateFromINF and CreateFromOEM call the class-level methods of those names and return the
 * out-parameters in nested wrappers, which turn the embedded driver objects they hold into
 * SMS_Driver instances. When no site code is given, each entry point first asks SiteServerHelper
 * for it.
 */
using System;

namespace MelvoTro.root.sms.site
{
    /// <summary>
    /// Holds no state besides the wrapped object, so two wrappers over the same ManagementObject
    /// see each other's writes.
    /// </summary>
    public class SMS_Driver
    {
        /// <summary>
        /// Public and settable, so the wrapped object can be swapped; every accessor reads through
        /// whatever this holds at call time, and a null here makes every accessor throw
        /// NullReferenceException.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Stores the reference as given, with no check for null or for the object's class.
        /// </summary>
        public SMS_Driver(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public string ApplicabilityCondition
        {
            // Reads go through the indexer by WMI property name; 'as string' gives null both when
            // the value is absent and when it holds another type.
            get => ManagementObject["ApplicabilityCondition"] as string;
            // Writes change only this in-memory object; nothing in this class calls Put, so a
            // caller must commit changes to the server itself.
            set => ManagementObject["ApplicabilityCondition"] = value;
        }

        public string[] CategoryInstance_UniqueIDs
        {
            // Casting with 'as' gives null when the value is null or when it is an array of
            // another element type.
            get => ManagementObject["CategoryInstance_UniqueIDs"] as string[];
            set => ManagementObject["CategoryInstance_UniqueIDs"] = value;
        }

        public uint? CI_ID
        {
            // A boxed uint unwraps, while null or any other boxed numeric type, such as int, gives
            // null instead of throwing.
            get => ManagementObject["CI_ID"] as uint?;
            set => ManagementObject["CI_ID"] = value;
        }

        public string CI_UniqueID
        {
            get => ManagementObject["CI_UniqueID"] as string;
            set => ManagementObject["CI_UniqueID"] = value;
        }

        public uint? CIType_ID
        {
            get => ManagementObject["CIType_ID"] as uint?;
            set => ManagementObject["CIType_ID"] = value;
        }

        public uint? CIVersion
        {
            get => ManagementObject["CIVersion"] as uint?;
            set => ManagementObject["CIVersion"] = value;
        }

        public string ContentSourcePath
        {
            get => ManagementObject["ContentSourcePath"] as string;
            set => ManagementObject["ContentSourcePath"] = value;
        }

        public string CreatedBy
        {
            get => ManagementObject["CreatedBy"] as string;
            set => ManagementObject["CreatedBy"] = value;
        }

        public DateTime? DateCreated
        {
            // Dates are held as DMTF strings; the raw value is checked for null first so an unset
            // date returns null instead of being converted.
            get => ManagementObject["DateCreated"] is not null
                                   ? System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["DateCreated"] as string)
                                   : null;
            // Assigning null clears the property; a value is converted back to a DMTF string of
            // date, time, microseconds and UTC offset.
            set => ManagementObject["DateCreated"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
        }

        public DateTime? DateLastModified
        {
            // Same null check and DMTF conversion as DateCreated.
            get => ManagementObject["DateLastModified"] is not null
                                   ? System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["DateLastModified"] as string)
                                   : null;
            set => ManagementObject["DateLastModified"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
        }

        public bool? DriverBootCritical
        {
            get => ManagementObject["DriverBootCritical"] as bool?;
            set => ManagementObject["DriverBootCritical"] = value;
        }

        public string DriverClass
        {
            get => ManagementObject["DriverClass"] as string;
            set => ManagementObject["DriverClass"] = value;
        }

        public DateTime? DriverDate
        {
            // Same DMTF round trip; a null date in either direction stays null.
            get => ManagementObject["DriverDate"] is not null
                                   ? System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["DriverDate"] as string)
                                   : null;
            set => ManagementObject["DriverDate"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
        }

        public string DriverINFFile
        {
            get => ManagementObject["DriverINFFile"] as string;
            set => ManagementObject["DriverINFFile"] = value;
        }

        public string DriverProvider
        {
            get => ManagementObject["DriverProvider"] as string;
            set => ManagementObject["DriverProvider"] = value;
        }

        public bool? DriverSigned
        {
            get => ManagementObject["DriverSigned"] as bool?;
            set => ManagementObject["DriverSigned"] = value;
        }

        public string DriverSigner
        {
            get => ManagementObject["DriverSigner"] as string;
            set => ManagementObject["DriverSigner"] = value;
        }

        public string DriverType
        {
            get => ManagementObject["DriverType"] as string;
            set => ManagementObject["DriverType"] = value;
        }

        public string DriverVersion
        {
            get => ManagementObject["DriverVersion"] as string;
            set => ManagementObject["DriverVersion"] = value;
        }

        public DateTime? EffectiveDate
        {
            get => ManagementObject["EffectiveDate"] is not null
                                   ? System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["EffectiveDate"] as string)
                                   : null;
            set => ManagementObject["EffectiveDate"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
        }

        /// <summary>
        /// Exposed as uint? rather than bool?, so callers get the raw number and must compare it
        /// themselves.
        /// </summary>
        public uint? EULAAccepted
        {
            get => ManagementObject["EULAAccepted"] as uint?;
            set => ManagementObject["EULAAccepted"] = value;
        }

        public bool? EULAExists
        {
            get => ManagementObject["EULAExists"] as bool?;
            set => ManagementObject["EULAExists"] = value;
        }

        public DateTime? EULASignoffDate
        {
            get => ManagementObject["EULASignoffDate"] is not null
                                   ? System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["EULASignoffDate"] as string)
                                   : null;
            set => ManagementObject["EULASignoffDate"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
        }

        public string EULASignoffUser
        {
            get => ManagementObject["EULASignoffUser"] as string;
            set => ManagementObject["EULASignoffUser"] = value;
        }

        public uint? ExecutionContext
        {
            get => ManagementObject["ExecutionContext"] as uint?;
            set => ManagementObject["ExecutionContext"] = value;
        }

        public bool? IsBundle
        {
            get => ManagementObject["IsBundle"] as bool?;
            set => ManagementObject["IsBundle"] = value;
        }

        public bool? IsDigest
        {
            get => ManagementObject["IsDigest"] as bool?;
            set => ManagementObject["IsDigest"] = value;
        }

        public bool? IsEnabled
        {
            get => ManagementObject["IsEnabled"] as bool?;
            set => ManagementObject["IsEnabled"] = value;
        }

        public bool? IsExpired
        {
            get => ManagementObject["IsExpired"] as bool?;
            set => ManagementObject["IsExpired"] = value;
        }

        public bool? IsHidden
        {
            get => ManagementObject["IsHidden"] as bool?;
            set => ManagementObject["IsHidden"] = value;
        }

        public bool? IsLatest
        {
            get => ManagementObject["IsLatest"] as bool?;
            set => ManagementObject["IsLatest"] = value;
        }

        public bool? IsQuarantined
        {
            get => ManagementObject["IsQuarantined"] as bool?;
            set => ManagementObject["IsQuarantined"] = value;
        }

        public bool? IsSuperseded
        {
            get => ManagementObject["IsSuperseded"] as bool?;
            set => ManagementObject["IsSuperseded"] = value;
        }

        public bool? IsUserDefined
        {
            get => ManagementObject["IsUserDefined"] as bool?;
            set => ManagementObject["IsUserDefined"] = value;
        }

        public bool? IsVersionCompatible
        {
            get => ManagementObject["IsVersionCompatible"] as bool?;
            set => ManagementObject["IsVersionCompatible"] = value;
        }

        public string LastModifiedBy
        {
            get => ManagementObject["LastModifiedBy"] as string;
            set => ManagementObject["LastModifiedBy"] = value;
        }

        public string[] LocalizedCategoryInstanceNames
        {
            get => ManagementObject["LocalizedCategoryInstanceNames"] as string[];
            set => ManagementObject["LocalizedCategoryInstanceNames"] = value;
        }

        public string LocalizedDescription
        {
            get => ManagementObject["LocalizedDescription"] as string;
            set => ManagementObject["LocalizedDescription"] = value;
        }

        public string LocalizedDisplayName
        {
            get => ManagementObject["LocalizedDisplayName"] as string;
            set => ManagementObject["LocalizedDisplayName"] = value;
        }

        /// <summary>
        /// Embedded-object arrays are returned only as object[]; the elements are not wrapped.
        /// </summary>
        public object[] LocalizedEulas
        {
            get => ManagementObject["LocalizedEulas"] as object[];
            set => ManagementObject["LocalizedEulas"] = value;
        }

        public object[] LocalizedInformation
        {
            get => ManagementObject["LocalizedInformation"] as object[];
            set => ManagementObject["LocalizedInformation"] = value;
        }

        public string LocalizedInformativeURL
        {
            get => ManagementObject["LocalizedInformativeURL"] as string;
            set => ManagementObject["LocalizedInformativeURL"] = value;
        }

        public uint? LocalizedPropertyLocaleID
        {
            get => ManagementObject["LocalizedPropertyLocaleID"] as uint?;
            set => ManagementObject["LocalizedPropertyLocaleID"] = value;
        }

        public uint? ModelID
        {
            get => ManagementObject["ModelID"] as uint?;
            set => ManagementObject["ModelID"] = value;
        }

        public string ModelName
        {
            get => ManagementObject["ModelName"] as string;
            set => ManagementObject["ModelName"] = value;
        }

        public uint? PermittedUses
        {
            get => ManagementObject["PermittedUses"] as uint?;
            set => ManagementObject["PermittedUses"] = value;
        }

        public string[] PlatformCategoryInstance_UniqueIDs
        {
            get => ManagementObject["PlatformCategoryInstance_UniqueIDs"] as string[];
            set => ManagementObject["PlatformCategoryInstance_UniqueIDs"] = value;
        }

        public uint? PlatformType
        {
            get => ManagementObject["PlatformType"] as uint?;
            set => ManagementObject["PlatformType"] = value;
        }

        public object[] SDMPackageLocalizedData
        {
            get => ManagementObject["SDMPackageLocalizedData"] as object[];
            set => ManagementObject["SDMPackageLocalizedData"] = value;
        }

        public uint? SDMPackageVersion
        {
            get => ManagementObject["SDMPackageVersion"] as uint?;
            set => ManagementObject["SDMPackageVersion"] = value;
        }

        public string SDMPackageXML
        {
            get => ManagementObject["SDMPackageXML"] as string;
            set => ManagementObject["SDMPackageXML"] = value;
        }

        public string[] SecuredScopeNames
        {
            get => ManagementObject["SecuredScopeNames"] as string[];
            set => ManagementObject["SecuredScopeNames"] = value;
        }

        public string SedoObjectVersion
        {
            get => ManagementObject["SedoObjectVersion"] as string;
            set => ManagementObject["SedoObjectVersion"] = value;
        }

        public string SourceSite
        {
            get => ManagementObject["SourceSite"] as string;
            set => ManagementObject["SourceSite"] = value;
        }

        /// <summary>
        /// Returns a new list on each call, which is empty when nothing matches; exceptions from
        /// Connect or Get propagate, because nothing here catches them.
        /// </summary>
        public static System.Collections.Generic.IList<SMS_Driver> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var newList = new System.Collections.Generic.List<SMS_Driver>();

            // A null or empty siteCode is resolved against computerName before the path is built,
            // so the lookup and the query target the same machine.
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            // With the defaults and site code ABC, the path is \\.\root\sms\site_ABC, the local
            // machine's site namespace.
            var scope = new System.Management.ManagementScope($@"\\{computerName}\root\sms\site_{siteCode}");
            // Connecting explicitly here makes a bad computer name or site code fail before any
            // query is built.
            scope.Connect();

            var query = "select * from SMS_Driver";

            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim as the where clause, so it must be valid WQL
                // over SMS_Driver properties; for example, "IsEnabled = TRUE" gives select * from
                // SMS_Driver where IsEnabled = TRUE.
                query += $" where {filter}";
            }

            var objectQuery = new System.Management.ObjectQuery(query);
            // The searcher and the result collection are disposed when the method exits, through
            // using declarations.
            using var searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so the
            // default 20 sets a 20-minute query timeout, not 20 seconds.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            using var results = searcher.Get();
            // Each result is wrapped without copying, so writes through a returned SMS_Driver go
            // to that result object.
            foreach (System.Management.ManagementObject obj in results)
            {
                newList.Add(new SMS_Driver(obj));
            }

            return newList;
        }

        /// <summary>
        /// The constructor does not set ManagementClass; it must be assigned afterwards for Driver
        /// to be built, as CreateFromINF does with an object initializer.
        /// </summary>
        public class SMS_Driver_CreateFromINFReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            public System.Management.ManagementClass ManagementClass { get; set; }

            public SMS_Driver_CreateFromINFReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }

            public SMS_Driver Driver
            {
                // The returned driver arrives as an embedded object and is passed, together with
                // the class, to SiteServerHelper.ToInstance before being wrapped; any value that
                // is not a ManagementBaseObject, including null, gives null.
                get => ManagementBaseObject["Driver"] is System.Management.ManagementBaseObject driver ? new SMS_Driver(SiteServerHelper.ToInstance(ManagementClass, driver)) : null;
                set => ManagementBaseObject["Driver"] = value;
            }

            public int? ReturnValue
            {
                // Read as int?, so a value stored as another boxed type reads as null.
                get => ManagementBaseObject["ReturnValue"] as int?;
                set => ManagementBaseObject["ReturnValue"] = value;
            }
        }

        /// <summary>
        /// Same shape as the INF wrapper, for CreateFromOEM, whose output holds an array of
        /// drivers.
        /// </summary>
        public class SMS_Driver_CreateFromOEMReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            public System.Management.ManagementClass ManagementClass { get; set; }

            public SMS_Driver_CreateFromOEMReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }

            public SMS_Driver[][] Drivers
            {
                // Converts each embedded driver and places the whole converted array as the only
                // element of the outer array; with three returned drivers, the result has length 1
                // and Drivers[0] has length 3. A missing or non-array value gives null.
                get => ManagementBaseObject["Drivers"] is System.Management.ManagementBaseObject[] drivers
                           ? new[] { Array.ConvertAll(drivers, d => new SMS_Driver(SiteServerHelper.ToInstance(ManagementClass, d))) }
                           : null;
                set => ManagementBaseObject["Drivers"] = value;
            }

            /// <summary>
            /// Read as int?, like the INF wrapper's ReturnValue.
            /// </summary>
            public int? ReturnValue
            {
                get => ManagementBaseObject["ReturnValue"] as int?;
                set => ManagementBaseObject["ReturnValue"] = value;
            }
        }

        /// <summary>
        /// Calls CreateFromINF on the SMS_Driver class, not on an instance; DriverPath and INFFile
        /// are passed unchanged as the method's input parameters.
        /// </summary>
        public static SMS_Driver_CreateFromINFReturnValue CreateFromINF(string DriverPath, string INFFile, string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            System.Management.ManagementClass objClass;
            System.Management.ManagementBaseObject inParams, outParams;

            // The class path joins the namespace and the class name with a colon; unlike
            // GetInstances, there is no explicit Connect or timeout, so ManagementClass connects
            // on first use.
            objClass    = new System.Management.ManagementClass($@"\\{computerName}\root\sms\site_{siteCode}:SMS_Driver");
            // Only the two inputs set below are filled on the parameter object returned here; any
            // others are left as returned.
            inParams    = objClass.GetMethodParameters("CreateFromINF");
            inParams["DriverPath"] = DriverPath;
            inParams["INFFile"]    = INFFile;

            // Null options means default invocation options; failures of the call itself surface
            // as ManagementException, and the method's own ReturnValue field is passed through
            // unchanged.
            outParams   = objClass.InvokeMethod("CreateFromINF", inParams, null);
            // The class object is kept on the result because Driver's getter needs it to turn the
            // embedded object into an instance.
            return      new SMS_Driver_CreateFromINFReturnValue(outParams) { ManagementClass = objClass };
        }

        public static SMS_Driver_CreateFromOEMReturnValue CreateFromOEM(string DriverPath, string OEMFile, string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            System.Management.ManagementClass objClass;
            System.Management.ManagementBaseObject inParams, outParams;

            // Same namespace and class path as CreateFromINF; the site code is resolved again on
            // each call.
            objClass    = new System.Management.ManagementClass($@"\\{computerName}\root\sms\site_{siteCode}:SMS_Driver");
            inParams    = objClass.GetMethodParameters("CreateFromOEM");
            inParams["DriverPath"] = DriverPath;
            inParams["OEMFile"]    = OEMFile;

            outParams   = objClass.InvokeMethod("CreateFromOEM", inParams, null);
            // Attaches objClass so Drivers can convert each embedded object.
            return      new SMS_Driver_CreateFromOEMReturnValue(outParams) { ManagementClass = objClass };
        }
    }
}

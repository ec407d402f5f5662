/*
 * Wraps one instance of the WMI class SMS_Application, held as a ManagementObject, in typed
 * properties that read and write its named WMI properties, and runs a query that builds such
 * wrappers. GetInstances takes the site code from SiteServerHelper when none is given, connects a
 * ManagementScope under root\sms\site_<code>, runs a select with an optional WHERE clause and
 * wraps each returned object. The instance methods call WMI methods on the same held object. They
 * return either the ReturnValue out-parameter or a nested wrapper over the whole out-parameter
 * object. Every property and method reads ManagementObject directly, so it must be set before any
 * of them is used.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.sms.site
{
    public class SMS_Application
    {
        /// <summary>
        /// The wrapped WMI instance that every property below indexes into by WMI property name. If
        /// it is null, any property or method access throws NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public string ApplicabilityCondition
        {
            // The 'as' cast yields null both when the property is null and when its boxed value is
            // not a string. A null result therefore does not by itself mean the property is unset.
            get { return ManagementObject["ApplicabilityCondition"] as string; }
            // Assigning changes only the property value inside the held ManagementObject. The
            // change reaches the provider only once the object is written back, for example with
            // ManagementObject.Put, which nothing in this class calls.
            set { ManagementObject["ApplicabilityCondition"] = value; }
        }
        public String[] CategoryInstance_UniqueIDs
        {
            // Array properties come back as typed arrays, so an empty array stays an empty
            // string[] and stays distinct from null.
            get { return ManagementObject["CategoryInstance_UniqueIDs"] as string[]; }
            set { ManagementObject["CategoryInstance_UniqueIDs"] = value; }
        }
        public UInt32? CI_ID
        {
            // CIM uint32 values arrive boxed as UInt32, so this cast succeeds for them. A missing
            // value, or one boxed as any other numeric type, comes back as null.
            get { return ManagementObject["CI_ID"] as UInt32?; }
            // A null assignment stores null on the object. A non-null value is boxed as UInt32,
            // the type the getter expects.
            set { ManagementObject["CI_ID"] = value; }
        }
        public string CI_UniqueID
        {
            get { return ManagementObject["CI_UniqueID"] as string; }
            set { ManagementObject["CI_UniqueID"] = value; }
        }
        public UInt32? CIType_ID
        {
            get { return ManagementObject["CIType_ID"] as UInt32?; }
            set { ManagementObject["CIType_ID"] = value; }
        }
        public UInt32? CIVersion
        {
            get { return ManagementObject["CIVersion"] as UInt32?; }
            set { ManagementObject["CIVersion"] = value; }
        }
        public string CreatedBy
        {
            get { return ManagementObject["CreatedBy"] as string; }
            set { ManagementObject["CreatedBy"] = value; }
        }
        public DateTime? DateCreated
        {
            // WMI keeps datetime properties as DMTF strings of the form yyyymmddHHMMSS.mmmmmmsUUU.
            // ToDateTime parses such a string into a DateTime, adjusting from the string's UTC
            // offset to local time.
            get
            {
                // Checking for null first keeps a missing value as null rather than handing it to
                // the converter.
                if (ManagementObject["DateCreated"] != null)
                {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["DateCreated"] as string);
                }
                else
                {
                    return null;
                }
            }
            // ToDmtfDateTime formats the DateTime as a DMTF string carrying its UTC offset. A null
            // value stores null instead of being converted.
            set { ManagementObject["DateCreated"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }
        public DateTime? DateLastModified
        {
            get
            {
                // Same DMTF-string-to-DateTime conversion and null handling as DateCreated.
                if (ManagementObject["DateLastModified"] != null)
                {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["DateLastModified"] as string);
                }
                else
                {
                    return null;
                }
            }
            set { ManagementObject["DateLastModified"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }
        public DateTime? EffectiveDate
        {
            get
            {
                // Same conversion as DateCreated, with null returned when the property is absent.
                if (ManagementObject["EffectiveDate"] != null)
                {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["EffectiveDate"] as string);
                }
                else
                {
                    return null;
                }
            }
            set { ManagementObject["EffectiveDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }
        public UInt32? EULAAccepted
        {
            get { return ManagementObject["EULAAccepted"] as UInt32?; }
            set { ManagementObject["EULAAccepted"] = value; }
        }
        public bool? EULAExists
        {
            // CIM boolean values arrive boxed as bool. Here null covers both an unset property and
            // a value of any other type.
            get { return ManagementObject["EULAExists"] as bool?; }
            set { ManagementObject["EULAExists"] = value; }
        }
        public DateTime? EULASignoffDate
        {
            get
            {
                if (ManagementObject["EULASignoffDate"] != null)
                {
                    // Same DMTF conversion as DateCreated, applied to the sign-off time.
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["EULASignoffDate"] as string);
                }
                else
                {
                    return null;
                }
            }
            set { ManagementObject["EULASignoffDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }
        public string EULASignoffUser
        {
            get { return ManagementObject["EULASignoffUser"] as string; }
            set { ManagementObject["EULASignoffUser"] = value; }
        }
        public UInt32? ExecutionContext
        {
            get { return ManagementObject["ExecutionContext"] as UInt32?; }
            set { ManagementObject["ExecutionContext"] = value; }
        }
        public UInt32? Featured
        {
            get { return ManagementObject["Featured"] as UInt32?; }
            set { ManagementObject["Featured"] = value; }
        }
        public bool? HasContent
        {
            get { return ManagementObject["HasContent"] as bool?; }
            set { ManagementObject["HasContent"] = value; }
        }
        public bool? IsBundle
        {
            get { return ManagementObject["IsBundle"] as bool?; }
            set { ManagementObject["IsBundle"] = value; }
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
        public bool? IsSuperseding
        {
            get { return ManagementObject["IsSuperseding"] as bool?; }
            set { ManagementObject["IsSuperseding"] = value; }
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
        public String[] LocalizedCategoryInstanceNames
        {
            // As with the other string[] properties, an empty array is returned as empty, not as
            // null.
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
        public string LocalizedInformativeURL
        {
            get { return ManagementObject["LocalizedInformativeURL"] as string; }
            set { ManagementObject["LocalizedInformativeURL"] = value; }
        }
        public UInt32? LocalizedPropertyLocaleID
        {
            get { return ManagementObject["LocalizedPropertyLocaleID"] as UInt32?; }
            set { ManagementObject["LocalizedPropertyLocaleID"] = value; }
        }
        public UInt32? LogonRequirement
        {
            get { return ManagementObject["LogonRequirement"] as UInt32?; }
            set { ManagementObject["LogonRequirement"] = value; }
        }
        public string Manufacturer
        {
            get { return ManagementObject["Manufacturer"] as string; }
            set { ManagementObject["Manufacturer"] = value; }
        }
        public UInt32? ModelID
        {
            get { return ManagementObject["ModelID"] as UInt32?; }
            set { ManagementObject["ModelID"] = value; }
        }
        public string ModelName
        {
            get { return ManagementObject["ModelName"] as string; }
            set { ManagementObject["ModelName"] = value; }
        }
        public UInt32? NumberOfDependentDTs
        {
            get { return ManagementObject["NumberOfDependentDTs"] as UInt32?; }
            set { ManagementObject["NumberOfDependentDTs"] = value; }
        }
        public UInt32? NumberOfDependentTS
        {
            get { return ManagementObject["NumberOfDependentTS"] as UInt32?; }
            set { ManagementObject["NumberOfDependentTS"] = value; }
        }
        public UInt32? NumberOfDeployments
        {
            get { return ManagementObject["NumberOfDeployments"] as UInt32?; }
            set { ManagementObject["NumberOfDeployments"] = value; }
        }
        public UInt32? NumberOfDeploymentTypes
        {
            get { return ManagementObject["NumberOfDeploymentTypes"] as UInt32?; }
            set { ManagementObject["NumberOfDeploymentTypes"] = value; }
        }
        public UInt32? NumberOfDevicesWithApp
        {
            get { return ManagementObject["NumberOfDevicesWithApp"] as UInt32?; }
            set { ManagementObject["NumberOfDevicesWithApp"] = value; }
        }
        public UInt32? NumberOfDevicesWithFailure
        {
            get { return ManagementObject["NumberOfDevicesWithFailure"] as UInt32?; }
            set { ManagementObject["NumberOfDevicesWithFailure"] = value; }
        }
        public UInt32? NumberOfUsersWithApp
        {
            get { return ManagementObject["NumberOfUsersWithApp"] as UInt32?; }
            set { ManagementObject["NumberOfUsersWithApp"] = value; }
        }
        public UInt32? NumberOfUsersWithFailure
        {
            get { return ManagementObject["NumberOfUsersWithFailure"] as UInt32?; }
            set { ManagementObject["NumberOfUsersWithFailure"] = value; }
        }
        public UInt32? NumberOfUsersWithRequest
        {
            get { return ManagementObject["NumberOfUsersWithRequest"] as UInt32?; }
            set { ManagementObject["NumberOfUsersWithRequest"] = value; }
        }
        public UInt32? NumberOfVirtualEnvironments
        {
            get { return ManagementObject["NumberOfVirtualEnvironments"] as UInt32?; }
            set { ManagementObject["NumberOfVirtualEnvironments"] = value; }
        }
        public string PackageID
        {
            get { return ManagementObject["PackageID"] as string; }
            set { ManagementObject["PackageID"] = value; }
        }
        public UInt32? PermittedUses
        {
            get { return ManagementObject["PermittedUses"] as UInt32?; }
            set { ManagementObject["PermittedUses"] = value; }
        }
        public String[] PlatformCategoryInstance_UniqueIDs
        {
            get { return ManagementObject["PlatformCategoryInstance_UniqueIDs"] as string[]; }
            set { ManagementObject["PlatformCategoryInstance_UniqueIDs"] = value; }
        }
        public UInt32? PlatformType
        {
            get { return ManagementObject["PlatformType"] as UInt32?; }
            set { ManagementObject["PlatformType"] = value; }
        }
        public Object[] SDMPackageLocalizedData
        {
            // The embedded values are cast only to object[], so the caller must inspect the
            // element type.
            get { return ManagementObject["SDMPackageLocalizedData"] as object[]; }
            set { ManagementObject["SDMPackageLocalizedData"] = value; }
        }
        public UInt32? SDMPackageVersion
        {
            get { return ManagementObject["SDMPackageVersion"] as UInt32?; }
            set { ManagementObject["SDMPackageVersion"] = value; }
        }
        public string SDMPackageXML
        {
            get { return ManagementObject["SDMPackageXML"] as string; }
            set { ManagementObject["SDMPackageXML"] = value; }
        }
        public String[] SecuredScopeNames
        {
            get { return ManagementObject["SecuredScopeNames"] as string[]; }
            set { ManagementObject["SecuredScopeNames"] = value; }
        }
        public string SedoObjectVersion
        {
            get { return ManagementObject["SedoObjectVersion"] as string; }
            set { ManagementObject["SedoObjectVersion"] = value; }
        }
        public string SoftwareVersion
        {
            get { return ManagementObject["SoftwareVersion"] as string; }
            set { ManagementObject["SoftwareVersion"] = value; }
        }
        public UInt32? SourceCIVersion
        {
            get { return ManagementObject["SourceCIVersion"] as UInt32?; }
            set { ManagementObject["SourceCIVersion"] = value; }
        }
        public string SourceModelName
        {
            get { return ManagementObject["SourceModelName"] as string; }
            set { ManagementObject["SourceModelName"] = value; }
        }
        public string SourceSite
        {
            get { return ManagementObject["SourceSite"] as string; }
            set { ManagementObject["SourceSite"] = value; }
        }
        public DateTime? SummarizationTime
        {
            get
            {
                if (ManagementObject["SummarizationTime"] != null)
                {
                    // Same DMTF conversion as DateCreated, applied to the summarization time.
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["SummarizationTime"] as string);
                }
                else
                {
                    return null;
                }
            }
            // Same setter rule as DateCreated: a null value clears the property and a non-null
            // value becomes a DMTF string.
            set { ManagementObject["SummarizationTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

        /// <summary>
        /// Stores the given object without checking it. A null obj is accepted here and only fails
        /// at the first property or method use.
        /// </summary>
        public SMS_Application(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// GetInstances
        /// </summary>
        /// <param name="siteCode">The SMS site code. Uses WMI discovery if not specified.</param>
        /// <param name="computerName">The name of the SMS Provider computer. Defaults to local computer if not specified.</param>
        /// <param name="filter">A string representing what WHERE clause to use when querying WMI for SMS_Application. Example: State = "XYZ". If not specified, all instances will be returned.</param>
        /// <param name="connectTimeout">Timeout length for WMI query in seconds. Default: 20 seconds.</param>
        /// <returns>An IList collection of SMS_Application object(s).</returns>
        public static IList<SMS_Application> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Wrappers are added in the order the search returns them. With no matching instances,
            // the method returns this empty list, never null.
            List<SMS_Application> lst = new List<SMS_Application>();

            // Null and empty both count as no site code. In that case the code comes from
            // SiteServerHelper.GetSiteCode for the same computerName.
            if (String.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            // Builds the namespace path from both arguments. With computerName "." and site code
            // ABC it is \\.\root\sms\site_ABC, where "." addresses the local computer.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            // Connecting before the query makes an unreachable computer or missing namespace fail
            // at this call rather than inside the search.
            scope.Connect();

            string strQuery = "select * from SMS_Application";
            // Null and empty filters both leave the query unrestricted, so every instance is
            // returned.
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is appended after " where " unchanged, so it must be valid WQL
                // on its own. For example, IsLatest = TRUE gives select * from SMS_Application
                // where IsLatest = TRUE.
                strQuery = strQuery + " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(strQuery);

            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                // Options.Timeout bounds the search, not the Connect call already made. The
                // default 20 gives new TimeSpan(0, 0, 20), 20 seconds, and 90 would normalize to 1
                // minute 30 seconds.
                searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);

                // The result collection and the searcher are both disposed when their using blocks
                // end. The objects already wrapped stay referenced from the list.
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject m in results)
                    {
                        lst.Add(new SMS_Application(m));
                    }
                }
            }

            return lst;
        }

        public int? SetIsExpired(bool? Expired)
        {
            // GetMethodParameters returns the input-parameter object of the named WMI method. Its
            // Expired slot is filled, and the whole object is then passed to InvokeMethod.
            ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SetIsExpired");
            // A null Expired is stored as null rather than as a boolean.
            methodParams["Expired"] = Expired;
            // InvokeMethod returns the out-parameter object, and only its ReturnValue is read. The
            // 'as int?' cast gives null if that value is missing or boxed as a type other than
            // int.
            return ManagementObject.InvokeMethod("SetIsExpired", methodParams, null)["ReturnValue"] as int?;
        }

        public int? UpdateStats()
        {
            // No inputs are set, so the fetched parameter object is passed to InvokeMethod
            // unchanged.
            ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("UpdateStats");
            // As in SetIsExpired, only ReturnValue is read, and it becomes null unless boxed as
            // int.
            return ManagementObject.InvokeMethod("UpdateStats", methodParams, null)["ReturnValue"] as int?;
        }

        public int? Restore()
        {
            // Same call shape as UpdateStats, differing only in the WMI method name.
            ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("Restore");
            return ManagementObject.InvokeMethod("Restore", methodParams, null)["ReturnValue"] as int?;
        }

        public SMS_Application_GetCIDocumentsReturnValue GetCIDocuments()
        {
            // The method sets no inputs before the call.
            ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("GetCIDocuments");
            // Rather than reading one value, this wraps the full out-parameter object. Callers can
            // then read DocCIID, DocumentID and DocumentType as well as ReturnValue.
            return new SMS_Application_GetCIDocumentsReturnValue(ManagementObject.InvokeMethod("GetCIDocuments", methodParams, null));
        }

        public SMS_Application_GetCIDocumentBodyReturnValue GetCIDocumentBody(string DocumentID)
        {
            ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("GetCIDocumentBody");
            // The string is passed through unchanged as the DocumentID input, and null is stored
            // as null.
            methodParams["DocumentID"] = DocumentID;
            // The out-parameter object is wrapped so that both Document and ReturnValue stay
            // available to the caller.
            return new SMS_Application_GetCIDocumentBodyReturnValue(ManagementObject.InvokeMethod("GetCIDocumentBody", methodParams, null));
        }

        /// <summary>
        /// Typed view over the out-parameter object returned by GetCIDocuments. Like the outer
        /// class, it reads and writes by property name on the held object.
        /// </summary>
        public class SMS_Application_GetCIDocumentsReturnValue
        {
            /// <summary>
            /// The out-parameter object from InvokeMethod. Every property of this class indexes
            /// into it, so a null here throws on access.
            /// </summary>
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public UInt32?[] DocCIID
            {
                // Converts the UInt32[] element by element into nullable values, so {5, 7} becomes
                // a UInt32?[] holding 5 and 7. A missing or differently typed array returns null
                // instead.
                get { UInt32[] ids = ManagementBaseObject["DocCIID"] as UInt32[]; return ids == null ? null : Array.ConvertAll(ids, id => (UInt32?)id); }
                set { ManagementBaseObject["DocCIID"] = value; }
            }
            public string[] DocumentID
            {
                // Read as a string array, so null means the value is absent or not a string[].
                get { return ManagementBaseObject["DocumentID"] as string[]; }
                set { ManagementBaseObject["DocumentID"] = value; }
            }
            public int? DocumentType
            {
                // DocumentType is read as a single int, unlike the two array properties above.
                // Null means it is absent or boxed as another type.
                get { return ManagementBaseObject["DocumentType"] as int?; }
                set { ManagementBaseObject["DocumentType"] = value; }
            }
            public int? ReturnValue
            {
                // The same ReturnValue out-parameter that the outer methods read on their own,
                // exposed here alongside the data.
                get { return ManagementBaseObject["ReturnValue"] as int?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            /// <summary>
            /// Keeps the given out-parameter object without checking it for null.
            /// </summary>
            public SMS_Application_GetCIDocumentsReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Typed view over the out-parameter object returned by GetCIDocumentBody.
        /// </summary>
        public class SMS_Application_GetCIDocumentBodyReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public string Document
            {
                // The document body is a single string. It is null when the out-parameter lacks it
                // or holds another type.
                get { return ManagementBaseObject["Document"] as string; }
                set { ManagementBaseObject["Document"] = value; }
            }
            public int? ReturnValue
            {
                // Null unless ReturnValue is present and boxed as int, the same rule as the outer
                // methods.
                get { return ManagementBaseObject["ReturnValue"] as int?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            /// <summary>
            /// Keeps the given out-parameter object without checking it, so a null obj only fails
            /// at the first property access.
            /// </summary>
            public SMS_Application_GetCIDocumentBodyReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
    }
}

namespace MelvoTro.root.sms.site
{
    public class SMS_ConfigurationBaselineInfo
    {
        ///<summary>
        /// The ManagementObject represents an instance of the SMS_ConfigurationBaselineInfo class.
        ///</summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        ///<summary>
        /// Number of instances of the baseline that are in an "enforced" status.
        ///</summary>
        public System.Nullable<uint> ActivatedCount
        {
            get
            {
                return ManagementObject["ActivatedCount"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["ActivatedCount"] = value;
            }
        }
        
        ///<summary>
        /// User defined query to determine whether this CI is applicable and should 
        /// be checked. This is AND''d with the overall success/failure criteria. 
        /// Format like LDAP and AutoIt.
        ///</summary>
        public string ApplicabilityCondition
        {
            get
            {
                return ManagementObject["ApplicabilityCondition"] as string;
            }
            set
            {
                ManagementObject["ApplicabilityCondition"] = value;
            }
        }
        
        ///<summary>
        /// Number of instances of the baseline that are in an "assigned" status.
        ///</summary>
        public System.Nullable<uint> AssignedCount
        {
            get
            {
                return ManagementObject["AssignedCount"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["AssignedCount"] = value;
            }
        }
        
        ///<summary>
        /// Array of UniqueIds that the CI belongs to. This can be used for easily 
        /// categorizing CIs based on their use. UniqueIds are constructed by type as
        /// follows:
        /// Author:[vendor name]
        /// BaselineType:[type populated by client]
        /// Category:[category name]
        /// Customer:[customer name]
        /// CIType:[type populated by client]
        /// MinClientVersion:[major].[minor].[build].[revision]
        /// OperatingSystem:[OS name]
        /// Product:[product name]
        /// StatusMessageComponent:[component name that generated the status message]
        ///</summary>
        public string[] CategoryInstance_UniqueIDs
        {
            get
            {
                return ManagementObject["CategoryInstance_UniqueIDs"] as string[];
            }
            set
            {
                ManagementObject["CategoryInstance_UniqueIDs"] = value;
            }
        }
        
        ///<summary>
        /// ID of the CI.
        ///</summary>
        public System.Nullable<uint> CI_ID
        {
            get
            {
                return ManagementObject["CI_ID"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["CI_ID"] = value;
            }
        }
        
        ///<summary>
        /// Unique ID of the CI. Written to match SDMPackageDigest Unique ID.
        ///</summary>
        public string CI_UniqueID
        {
            get
            {
                return ManagementObject["CI_UniqueID"] as string;
            }
            set
            {
                ManagementObject["CI_UniqueID"] = value;
            }
        }
        
        ///<summary>
        /// ID of the CI type.
        ///</summary>
        public System.Nullable<uint> CIType_ID
        {
            get
            {
                return ManagementObject["CIType_ID"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["CIType_ID"] = value;
            }
        }
        
        ///<summary>
        /// Version of the CI.
        ///</summary>
        public System.Nullable<uint> CIVersion
        {
            get
            {
                return ManagementObject["CIVersion"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["CIVersion"] = value;
            }
        }
        
        ///<summary>
        /// Number of compliance instances collected for the baseline.
        ///</summary>
        public System.Nullable<uint> ComplianceCount
        {
            get
            {
                return ManagementObject["ComplianceCount"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["ComplianceCount"] = value;
            }
        }
        
        ///<summary>
        /// Percent of assigned instances of the baseline that are compliant
        ///</summary>
        public System.Nullable<double> CompliantPercentage
        {
            get
            {
                return ManagementObject["CompliantPercentage"] as System.Nullable<double>;
            }
            set
            {
                ManagementObject["CompliantPercentage"] = value;
            }
        }
        
        ///<summary>
        /// Account that the CI was created under.
        ///</summary>
        public string CreatedBy
        {
            get
            {
                return ManagementObject["CreatedBy"] as string;
            }
            set
            {
                ManagementObject["CreatedBy"] = value;
            }
        }
        
        ///<summary>
        /// Date that the CI was created.
        ///</summary>
        public System.Nullable<System.DateTime> DateCreated
        {
            get
            {
                if ((ManagementObject["DateCreated"] != null))
                {
                    return System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["DateCreated"] as string);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ManagementObject["DateCreated"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        ///<summary>
        /// Date that the CI was last modified.
        ///</summary>
        public System.Nullable<System.DateTime> DateLastModified
        {
            get
            {
                if ((ManagementObject["DateLastModified"] != null))
                {
                    return System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["DateLastModified"] as string);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ManagementObject["DateLastModified"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        ///<summary>
        /// Effective date of the CI.
        ///</summary>
        public System.Nullable<System.DateTime> EffectiveDate
        {
            get
            {
                if ((ManagementObject["EffectiveDate"] != null))
                {
                    return System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["EffectiveDate"] as string);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ManagementObject["EffectiveDate"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        ///<summary>
        /// Reserved for future use.
        ///</summary>
        public System.Nullable<uint> EULAAccepted
        {
            get
            {
                return ManagementObject["EULAAccepted"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["EULAAccepted"] = value;
            }
        }
        
        ///<summary>
        /// Reserved for future use.
        ///</summary>
        public System.Nullable<bool> EULAExists
        {
            get
            {
                return ManagementObject["EULAExists"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject["EULAExists"] = value;
            }
        }
        
        ///<summary>
        /// Reserved for future use.
        ///</summary>
        public System.Nullable<System.DateTime> EULASignoffDate
        {
            get
            {
                if ((ManagementObject["EULASignoffDate"] != null))
                {
                    return System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["EULASignoffDate"] as string);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ManagementObject["EULASignoffDate"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        ///<summary>
        /// Reserved for future use.
        ///</summary>
        public string EULASignoffUser
        {
            get
            {
                return ManagementObject["EULASignoffUser"] as string;
            }
            set
            {
                ManagementObject["EULASignoffUser"] = value;
            }
        }
        
        ///<summary>
        /// Execution context of the CI.
        ///</summary>
        public System.Nullable<uint> ExecutionContext
        {
            get
            {
                return ManagementObject["ExecutionContext"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["ExecutionContext"] = value;
            }
        }
        
        ///<summary>
        /// Number of failure messages returned for the baseline on assigned clients.
        ///</summary>
        public System.Nullable<uint> FailureCount
        {
            get
            {
                return ManagementObject["FailureCount"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["FailureCount"] = value;
            }
        }
        
        ///<summary>
        /// Enabled status of the CI.
        ///</summary>
        public System.Nullable<bool> InUse
        {
            get
            {
                return ManagementObject["InUse"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject["InUse"] = value;
            }
        }
        
        ///<summary>
        /// Boolean indicating whether the CI is assigned.
        ///</summary>
        public System.Nullable<bool> IsAssigned
        {
            get
            {
                return ManagementObject["IsAssigned"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject["IsAssigned"] = value;
            }
        }
        
        ///<summary>
        /// Boolean indicating whether the CI is broken.
        ///</summary>
        public System.Nullable<bool> IsBroken
        {
            get
            {
                return ManagementObject["IsBroken"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject["IsBroken"] = value;
            }
        }
        
        ///<summary>
        /// Boolean indicating whether the CI is a bundle.
        ///</summary>
        public System.Nullable<bool> IsBundle
        {
            get
            {
                return ManagementObject["IsBundle"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject["IsBundle"] = value;
            }
        }
        
        ///<summary>
        /// Reserved for future use.
        ///</summary>
        public System.Nullable<bool> IsDigest
        {
            get
            {
                return ManagementObject["IsDigest"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject["IsDigest"] = value;
            }
        }
        
        ///<summary>
        /// Boolean indicating whether the CI is enabled.
        ///</summary>
        public System.Nullable<bool> IsEnabled
        {
            get
            {
                return ManagementObject["IsEnabled"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject["IsEnabled"] = value;
            }
        }
        
        ///<summary>
        /// Boolean indicating whether the CI is expired.
        ///</summary>
        public System.Nullable<bool> IsExpired
        {
            get
            {
                return ManagementObject["IsExpired"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject["IsExpired"] = value;
            }
        }
        
        ///<summary>
        /// Boolean indicating whether the CI is hidden.
        ///</summary>
        public System.Nullable<bool> IsHidden
        {
            get
            {
                return ManagementObject["IsHidden"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject["IsHidden"] = value;
            }
        }
        
        ///<summary>
        /// Boolean indicating whether the CI is the latest version.
        ///</summary>
        public System.Nullable<bool> IsLatest
        {
            get
            {
                return ManagementObject["IsLatest"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject["IsLatest"] = value;
            }
        }
        
        ///<summary>
        /// Reserved for future use.
        ///</summary>
        public System.Nullable<bool> IsQuarantined
        {
            get
            {
                return ManagementObject["IsQuarantined"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject["IsQuarantined"] = value;
            }
        }
        
        ///<summary>
        /// Boolean indicating whether the CI is superseded.
        ///</summary>
        public System.Nullable<bool> IsSuperseded
        {
            get
            {
                return ManagementObject["IsSuperseded"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject["IsSuperseded"] = value;
            }
        }
        
        ///<summary>
        /// Boolean indicating whether the CI was user defined.
        ///</summary>
        public System.Nullable<bool> IsUserDefined
        {
            get
            {
                return ManagementObject["IsUserDefined"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject["IsUserDefined"] = value;
            }
        }
        
        ///<summary>
        /// Boolean indicating whether the CI is version compatible.
        ///</summary>
        public System.Nullable<bool> IsVersionCompatible
        {
            get
            {
                return ManagementObject["IsVersionCompatible"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject["IsVersionCompatible"] = value;
            }
        }
        
        ///<summary>
        /// Account that last modified the CI.
        ///</summary>
        public string LastModifiedBy
        {
            get
            {
                return ManagementObject["LastModifiedBy"] as string;
            }
            set
            {
                ManagementObject["LastModifiedBy"] = value;
            }
        }
        
        ///<summary>
        /// Localized names of the categories that the CI belongs to.
        ///</summary>
        public string[] LocalizedCategoryInstanceNames
        {
            get
            {
                return ManagementObject["LocalizedCategoryInstanceNames"] as string[];
            }
            set
            {
                ManagementObject["LocalizedCategoryInstanceNames"] = value;
            }
        }
        
        ///<summary>
        /// Localized description of the CI.
        ///</summary>
        public string LocalizedDescription
        {
            get
            {
                return ManagementObject["LocalizedDescription"] as string;
            }
            set
            {
                ManagementObject["LocalizedDescription"] = value;
            }
        }
        
        ///<summary>
        /// Localized display name of the CI.
        ///</summary>
        public string LocalizedDisplayName
        {
            get
            {
                return ManagementObject["LocalizedDisplayName"] as string;
            }
            set
            {
                ManagementObject["LocalizedDisplayName"] = value;
            }
        }
        
        ///<summary>
        /// Localized informative URL of the CI.
        ///</summary>
        public string LocalizedInformativeURL
        {
            get
            {
                return ManagementObject["LocalizedInformativeURL"] as string;
            }
            set
            {
                ManagementObject["LocalizedInformativeURL"] = value;
            }
        }
        
        ///<summary>
        /// Locale of the localized properties; e.g., if name is returned in german, the value 
        /// is 1031
        ///</summary>
        public System.Nullable<uint> LocalizedPropertyLocaleID
        {
            get
            {
                return ManagementObject["LocalizedPropertyLocaleID"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["LocalizedPropertyLocaleID"] = value;
            }
        }
        
        ///<summary>
        /// ID of the model.
        ///</summary>
        public System.Nullable<uint> ModelID
        {
            get
            {
                return ManagementObject["ModelID"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["ModelID"] = value;
            }
        }
        
        ///<summary>
        /// Name of the model.
        ///</summary>
        public string ModelName
        {
            get
            {
                return ManagementObject["ModelName"] as string;
            }
            set
            {
                ManagementObject["ModelName"] = value;
            }
        }
        
        ///<summary>
        /// Number of non-compliance instances collected for the baseline.
        ///</summary>
        public System.Nullable<uint> NonComplianceCount
        {
            get
            {
                return ManagementObject["NonComplianceCount"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["NonComplianceCount"] = value;
            }
        }
        
        ///<summary>
        /// Number of permitted uses.
        ///</summary>
        public System.Nullable<uint> PermittedUses
        {
            get
            {
                return ManagementObject["PermittedUses"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["PermittedUses"] = value;
            }
        }
        
        ///<summary>
        /// Array of UniqueIds that the CI is applicable to. Format like 
        /// SDMPackageDefinition categories.
        /// For example: Operating System/Microsoft Windows NT 6.0/Server;Operating System/Microsoft Windows NT 6.0/Client
        ///</summary>
        public string[] PlatformCategoryInstance_UniqueIDs
        {
            get
            {
                return ManagementObject["PlatformCategoryInstance_UniqueIDs"] as string[];
            }
            set
            {
                ManagementObject["PlatformCategoryInstance_UniqueIDs"] = value;
            }
        }
        
        ///<summary>
        /// ID of the platform type. Set by the client from its environment.
        ///</summary>
        public System.Nullable<uint> PlatformType
        {
            get
            {
                return ManagementObject["PlatformType"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["PlatformType"] = value;
            }
        }
        
        ///<summary>
        /// Collection of localized strings for properties of the CI's SDM package.
        ///</summary>
        public object[] SDMPackageLocalizedData
        {
            get
            {
                return ManagementObject["SDMPackageLocalizedData"] as object[];
            }
            set
            {
                ManagementObject["SDMPackageLocalizedData"] = value;
            }
        }
        
        ///<summary>
        /// Version of the content of the CI Properties field. Increases by one every time 
        /// we populate this field.
        ///</summary>
        public System.Nullable<uint> SDMPackageVersion
        {
            get
            {
                return ManagementObject["SDMPackageVersion"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["SDMPackageVersion"] = value;
            }
        }
        
        ///<summary>
        /// CI SDM package property digest XML
        ///</summary>
        public string SDMPackageXML
        {
            get
            {
                return ManagementObject["SDMPackageXML"] as string;
            }
            set
            {
                ManagementObject["SDMPackageXML"] = value;
            }
        }
        
        ///<summary>
        /// Reserved for future use.
        ///</summary>
        public string[] SecuredScopeNames
        {
            get
            {
                return ManagementObject["SecuredScopeNames"] as string[];
            }
            set
            {
                ManagementObject["SecuredScopeNames"] = value;
            }
        }
        
        ///<summary>
        /// Version string of the CI object.
        ///</summary>
        public string SedoObjectVersion
        {
            get
            {
                return ManagementObject["SedoObjectVersion"] as string;
            }
            set
            {
                ManagementObject["SedoObjectVersion"] = value;
            }
        }
        
        ///<summary>
        /// Severity of the baseline assigned by the baseline creator.
        ///</summary>
        public System.Nullable<uint> Severity
        {
            get
            {
                return ManagementObject["Severity"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["Severity"] = value;
            }
        }
        
        ///<summary>
        /// Name of the Source Site.
        ///</summary>
        public string SourceSite
        {
            get
            {
                return ManagementObject["SourceSite"] as string;
            }
            set
            {
                ManagementObject["SourceSite"] = value;
            }
        }
        
        ///<summary>
        /// Percent compliance that the baseline needs to get to through remediation.
        ///</summary>
        public System.Nullable<double> TargetCompliance
        {
            get
            {
                return ManagementObject["TargetCompliance"] as System.Nullable<double>;
            }
            set
            {
                ManagementObject["TargetCompliance"] = value;
            }
        }
        
        // Constructor of the class
        public SMS_ConfigurationBaselineInfo(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<SMS_ConfigurationBaselineInfo> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<SMS_ConfigurationBaselineInfo> smsConfigurationBaselineInfoList = new System.Collections.Generic.List<SMS_ConfigurationBaselineInfo>();
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            // Initialize the namespace path
            string strNameSpace = "\\\\" + computerName + "\\root\\sms\\site_" + siteCode;

            // Set and Connect the scope using the NamespacePAth 
            System.Management.ManagementScope inputScope = new System.Management.ManagementScope(strNameSpace);

            // Connect and Open the Namespace
            inputScope.Connect();

            // Use the ManagementObjectSearcher object to retrieves a collection of management objects based on a WMI query (BaseQuery) and a WMI Scope ()
            string query = "select * from SMS_ConfigurationBaselineInfo";
            if (!string.IsNullOrEmpty(filter)) {
                query = (query + (" where " + filter));
            }
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            using (System.Management.ManagementObjectSearcher objectSearcher = new System.Management.ManagementObjectSearcher(inputScope, objectQuery))
            {
                System.TimeSpan timeout = new System.TimeSpan(0, connectTimeout, 0);
                objectSearcher.Options.Timeout = timeout;
                using (System.Management.ManagementObjectCollection managementObjectCollection = objectSearcher.Get())
                {
                    foreach (System.Management.ManagementObject managementObject in managementObjectCollection)
                    {
                        smsConfigurationBaselineInfoList.Add(new SMS_ConfigurationBaselineInfo(managementObject));
                    }
                }
            }

            return smsConfigurationBaselineInfoList;
        }
        
    }
}

namespace MelvoTro.root.sms.site
{
    public class SMS_ConfigurationItemLatest
    {
        ///<summary>
        /// The ManagementObject represents an instance of the SMS_ConfigurationItemLatest class.
        ///</summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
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
                ManagementObject["DateCreated"] = value;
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
                ManagementObject["DateLastModified"] = value;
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
                ManagementObject["EffectiveDate"] = value;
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
                ManagementObject["EULASignoffDate"] = value;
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

        public class SMS_ConfigurationItemLatest_GetEULAReturnValue
        {
        
            ///<summary>
            /// The ManagementBaseObject represents an object of SMS_ConfigurationItemLatest_GetEULAReturnValue class.
            ///</summary>
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            
            public string EULA
            {
                get
                {
                    return ManagementBaseObject["EULA"] as string;
                }
                set
                {
                    ManagementBaseObject["EULA"] = value;
                }
            }
            
            public System.Nullable<int> ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as System.Nullable<int>;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }

            public SMS_ConfigurationItemLatest_GetEULAReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }

        public class SMS_ConfigurationItemLatest_GetSDMDefinitionReturnValue
        {
        
            ///<summary>
            /// The ManagementBaseObject represents an object of SMS_ConfigurationItemLatest_GetSDMDefinitionReturnValue class.
            ///</summary>
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            public System.Nullable<int> ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as System.Nullable<int>;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }

            public string SDMDefinition
            {
                get
                {
                    return ManagementBaseObject["SDMDefinition"] as string;
                }
                set
                {
                    ManagementBaseObject["SDMDefinition"] = value;
                }
            }

            public SMS_ConfigurationItemLatest_GetSDMDefinitionReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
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
        /// Boolean indicating whether the CI is a child.
        ///</summary>
        public System.Nullable<bool> IsChild
        {
            get
            {
                return ManagementObject["IsChild"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject["IsChild"] = value;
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
        /// Reserved for future use.
        ///</summary>
        public object[] LocalizedEulas
        {
            get
            {
                return ManagementObject["LocalizedEulas"] as object[];
            }
            set
            {
                ManagementObject["LocalizedEulas"] = value;
            }
        }
        
        ///<summary>
        /// Reserved for future use.
        ///</summary>
        public object[] LocalizedInformation
        {
            get
            {
                return ManagementObject["LocalizedInformation"] as object[];
            }
            set
            {
                ManagementObject["LocalizedInformation"] = value;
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
        
        // Constructor of the class
        public SMS_ConfigurationItemLatest(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<SMS_ConfigurationItemLatest> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<SMS_ConfigurationItemLatest> smsConfigurationItemLatestList = new System.Collections.Generic.List<SMS_ConfigurationItemLatest>();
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
            string query = "select * from SMS_ConfigurationItemLatest";
            if (!string.IsNullOrEmpty(filter)) {
                query = (query + (" where " + filter));
            }
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher objectSearcher = new System.Management.ManagementObjectSearcher(inputScope, objectQuery);
            System.TimeSpan timeout = new System.TimeSpan(0, connectTimeout, 0);
            objectSearcher.Options.Timeout = timeout;
            System.Management.ManagementObjectCollection managementObjectCollection = objectSearcher.Get();
            foreach (System.Management.ManagementObject managementObject in managementObjectCollection)
            {
                smsConfigurationItemLatestList.Add(new SMS_ConfigurationItemLatest(managementObject));
            }

            return smsConfigurationItemLatestList;
        }
        
        // Method SetEnforcement
        public System.Nullable<int> SetEnforcement(string EffectiveDate, System.Nullable<bool> Enforced)
        {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetEnforcement");
            inParams["EffectiveDate"] = EffectiveDate;
            inParams["Enforced"] = Enforced;
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetEnforcement", inParams, null);
            return outParams["ReturnValue"] as System.Nullable<int>;
        }
        
        // Method AcceptEULA
        public System.Nullable<int> AcceptEULA(System.Nullable<bool> Accepted)
        {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("AcceptEULA");
            inParams["Accepted"] = Accepted;
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("AcceptEULA", inParams, null);
            return outParams["ReturnValue"] as System.Nullable<int>;
        }
        
        // Method GetEULA
        public SMS_ConfigurationItemLatest_GetEULAReturnValue GetEULA()
        {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetEULA");
            return new SMS_ConfigurationItemLatest_GetEULAReturnValue(ManagementObject.InvokeMethod("GetEULA", inParams, null));
        }
        
        // Method GetSDMDefinition
        public SMS_ConfigurationItemLatest_GetSDMDefinitionReturnValue GetSDMDefinition()
        {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetSDMDefinition");
            return new SMS_ConfigurationItemLatest_GetSDMDefinitionReturnValue(ManagementObject.InvokeMethod("GetSDMDefinition", inParams, null));
        }
        
    }
}

using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.sms.site
{
    /// <summary>
    /// SMS_Query WMI Class
    /// </summary>
    public class SMS_Query
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// User defined comments about the current query.
        /// </summary>
        public string Comments {
            get { return ManagementObject["Comments"] as string; }
            set { ManagementObject["Comments"] = value; }
        }

        /// <summary>
        /// MPC string that contains the underlying query that is to be executed when running this object.
        /// </summary>
        public string Expression {
            get { return ManagementObject["Expression"] as string; }
            set { ManagementObject["Expression"] = value; }
        }

        /// <summary>
        /// An optional scoping parameter that allows for the limitation of the query to a specific collection.
        /// </summary>
        public string LimitToCollectionID {
            get { return ManagementObject["LimitToCollectionID"] as string; }
            set { ManagementObject["LimitToCollectionID"] = value; }
        }

        /// <summary>
        /// Localized name to be used for the classes in the query expression.
        /// </summary>
        public string[] LocalizedCategoryInstanceNames {
            get { return ManagementObject["LocalizedCategoryInstanceNames"] as string[]; }
            set { ManagementObject["LocalizedCategoryInstanceNames"] = value; }
        }

        /// <summary>
        /// Specifies the friendly name of the current object.
        /// </summary>
        public string Name {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        /// <summary>
        /// Specifies the ID of the current query.
        /// </summary>
        public string QueryID {
            get { return ManagementObject["QueryID"] as string; }
            set { ManagementObject["QueryID"] = value; }
        }

        /// <summary>
        /// Specifies an optional list of aliases to be used for column name referencing.
        /// </summary>
        public string[] ResultAliasNames {
            get { return ManagementObject["ResultAliasNames"] as string[]; }
            set { ManagementObject["ResultAliasNames"] = value; }
        }

        /// <summary>
        /// Specifies a list of columns that are referenced in the executed query.
        /// </summary>
        public string[] ResultColumnsNames {
            get { return ManagementObject["ResultColumnsNames"] as string[]; }
            set { ManagementObject["ResultColumnsNames"] = value; }
        }

        /// <summary>
        /// Specifies the target class for the query as defined by the MPC database schema.
        /// </summary>
        public string TargetClassName {
            get { return ManagementObject["TargetClassName"] as string; }
            set { ManagementObject["TargetClassName"] = value; }
        }

        /// <summary>
        /// Creates a <see cref = "SMS_Query"/> instance with the underlying <see cref = "ManagementObject"/>
        /// </summary>
        /// <param name = "obj">
        /// <see cref = "ManagementObject"/>
        /// instance to wrap.
        /// </param>
        public SMS_Query(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a collection of <see cref = "SMS_Query"/> wrapping the retrieved <see cref = "ManagementObjectCollection"/>.
        /// </summary>
        /// <param name="siteCode">SiteCode of the site server.</param>
        /// <param name="computerName">IP/NETBIOS/FQDN of the site server.</param>
        /// <param name="filter">Filter the output, do not include WHERE</param>
        /// <param name="connectTimeout">Query timeout in minutes.</param>
        /// <returns>
        /// <see cref = "System.Collections.Generic.IList{SMS_Query}"/>
        /// </returns>

        public static IList<SMS_Query> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
        
            var instances = new List<SMS_Query>();
            if (string.IsNullOrEmpty(siteCode)) {
				siteCode = SiteServerHelper.GetSiteCode(computerName);
			}
			var scope = new ManagementScope("\\\\" + computerName + "\\root\\sms\\site_" + siteCode);
			scope.Connect();
			var queryString = "select * from SMS_Query";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			using (var searcher = new ManagementObjectSearcher(scope, query)) {
			searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
            using (var results = searcher.Get()) {
            foreach (ManagementObject obj in results) {
                instances.Add(new SMS_Query(obj));
            }
            }
            }
            return instances;
        }

        /// <returns>On error returns WBEM Error Code, otherwise ZERO</returns>
        public int? CreateCCRs(int? ClientType, bool? Forced, bool? ForceReinstall, bool? InformationOnly, bool? PushEvenIfDC, bool? PushOnlyAssignedClients, string PushSiteCode, bool? SpecifySiteCode)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("CreateCCRs");

            // Add the input parameters.
            inParams["ClientType"] = ClientType;
            inParams["Forced"] = Forced;
            inParams["ForceReinstall"] = ForceReinstall;
            inParams["InformationOnly"] = InformationOnly;
            inParams["PushEvenIfDC"] = PushEvenIfDC;
            inParams["PushOnlyAssignedClients"] = PushOnlyAssignedClients;
            inParams["PushSiteCode"] = PushSiteCode;
            inParams["SpecifySiteCode"] = SpecifySiteCode;

            // Execute the method and obtain the return values.
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("CreateCCRs", inParams, null);
            return outParams["ReturnValue"] as int?;
        }

        ///<summary>
        /// Finds all of the IDs of MPC resources that match the target collection associated with a query.
        ///
        /// Important :    For legacy MPC clients only, the All Client Computers (SMS00001) and All Server Computers (SMS00002) collections are processed internally in MPC as requiring nested collections to execute the query so that all resources of the type SMS_R_SYSTEM are returned.
        ///</summary>
        /// <param name="IncludeSubCollections">[OPTIONAL] If false, the collection ID in the stored query is used as the scoping collection for the query result set. If true, the IDs of all subcollections of the stored scoping collection for the query are included in the query result set. The default value is false. For more information, see LimitToCollectionID.</param>

        /// <returns>
        ///  <see cref="SMS_Query_FindResourceSiteReturnValue"/>
        /// </returns>

        public SMS_Query_FindResourceSiteReturnValue FindResourceSite(bool? IncludeSubCollections)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("FindResourceSite");

            // Add the input parameters.
            inParams["IncludeSubCollections"] = IncludeSubCollections;

            // Execute the method and obtain the return values.
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("FindResourceSite", inParams, null);
            return new SMS_Query_FindResourceSiteReturnValue(outParams);
        }

        public class SMS_Query_FindResourceSiteReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            
            public uint?[] ResourceNumber {
                get {
                    var raw = ManagementBaseObject["ResourceNumber"] as uint[];
                    return raw == null ? null : Array.ConvertAll<uint, uint?>(raw, n => n);
                }
                set { ManagementBaseObject["ResourceNumber"] = value; }
            }
            

            ///<summary>
            ///State of the method call. Zero (0) indicates success. For a complete list of well-known return values that all CIM methods can return, see CIM Operation Return Values.In addition to those values shown, it can also return the value of OperationReturnValues that pertain to the MPC application.
            ///</summary>
            public int? ReturnValue {
                get { return ManagementBaseObject["ReturnValue"] as int?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            

            public string[] SiteCode {
                get { return ManagementBaseObject["SiteCode"] as string[]; }
                set { ManagementBaseObject["SiteCode"] = value; }
            }
            

            public SMS_Query_FindResourceSiteReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
    }
}

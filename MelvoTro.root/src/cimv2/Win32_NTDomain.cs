/*
 * Wraps Win32_NTDomain instances from the root\cimv2 WMI namespace, so callers can read domain and
 * domain-controller details through typed properties. GetInstances connects to the given machine,
 * selects the class with an optional where clause and wraps each returned ManagementObject. Each
 * property passes straight through to the wrapped object's indexer by name, so the wrapper keeps
 * no state besides that object. Setters only alter the local copy, because this class never calls
 * Put.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.ComponentModel;
using System.Web;

namespace MelvoTro.root.cimv2 {
    public class Win32_NTDomain {

        /// <summary>
        /// Every accessor dereferences this. The constructor stores the given object without
        /// checking it, so a null one fails on the first property access.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public String Caption { get { return ManagementObject["Caption"] as String; } set { ManagementObject["Caption"] = value; } }

        public String ClientSiteName { get { return ManagementObject["ClientSiteName"] as String; } set { ManagementObject["ClientSiteName"] = value; } }

        public String CreationClassName { get { return ManagementObject["CreationClassName"] as String; } set { ManagementObject["CreationClassName"] = value; } }

        public String DcSiteName { get { return ManagementObject["DcSiteName"] as String; } set { ManagementObject["DcSiteName"] = value; } }

        public String Description { get { return ManagementObject["Description"] as String; } set { ManagementObject["Description"] = value; } }

        public String DnsForestName { get { return ManagementObject["DnsForestName"] as String; } set { ManagementObject["DnsForestName"] = value; } }

        public String DomainControllerAddress { get { return ManagementObject["DomainControllerAddress"] as String; } set { ManagementObject["DomainControllerAddress"] = value; } }

        /// <summary>
        /// Read with a signed Int32 cast, so a value boxed as any other integer type reads as null.
        /// </summary>
        public Nullable<System.Int32> DomainControllerAddressType { get { return ManagementObject["DomainControllerAddressType"] as Nullable<System.Int32>; } set { ManagementObject["DomainControllerAddressType"] = value; } }

        public String DomainControllerName { get { return ManagementObject["DomainControllerName"] as String; } set { ManagementObject["DomainControllerName"] = value; } }

        public String DomainGuid { get { return ManagementObject["DomainGuid"] as String; } set { ManagementObject["DomainGuid"] = value; } }

        public String DomainName { get { return ManagementObject["DomainName"] as String; } set { ManagementObject["DomainName"] = value; } }

        /// <summary>
        /// The DS flags are read as Nullable&lt;Boolean&gt;. Null means WMI gave no value, or gave
        /// one not boxed as Boolean, and is distinct from false.
        /// </summary>
        public Nullable<System.Boolean> DSDirectoryServiceFlag { get { return ManagementObject["DSDirectoryServiceFlag"] as Nullable<System.Boolean>; } set { ManagementObject["DSDirectoryServiceFlag"] = value; } }

        public Nullable<System.Boolean> DSDnsControllerFlag { get { return ManagementObject["DSDnsControllerFlag"] as Nullable<System.Boolean>; } set { ManagementObject["DSDnsControllerFlag"] = value; } }

        public Nullable<System.Boolean> DSDnsDomainFlag { get { return ManagementObject["DSDnsDomainFlag"] as Nullable<System.Boolean>; } set { ManagementObject["DSDnsDomainFlag"] = value; } }

        public Nullable<System.Boolean> DSDnsForestFlag { get { return ManagementObject["DSDnsForestFlag"] as Nullable<System.Boolean>; } set { ManagementObject["DSDnsForestFlag"] = value; } }

        public Nullable<System.Boolean> DSGlobalCatalogFlag { get { return ManagementObject["DSGlobalCatalogFlag"] as Nullable<System.Boolean>; } set { ManagementObject["DSGlobalCatalogFlag"] = value; } }

        public Nullable<System.Boolean> DSKerberosDistributionCenterFlag { get { return ManagementObject["DSKerberosDistributionCenterFlag"] as Nullable<System.Boolean>; } set { ManagementObject["DSKerberosDistributionCenterFlag"] = value; } }

        public Nullable<System.Boolean> DSPrimaryDomainControllerFlag { get { return ManagementObject["DSPrimaryDomainControllerFlag"] as Nullable<System.Boolean>; } set { ManagementObject["DSPrimaryDomainControllerFlag"] = value; } }

        public Nullable<System.Boolean> DSTimeServiceFlag { get { return ManagementObject["DSTimeServiceFlag"] as Nullable<System.Boolean>; } set { ManagementObject["DSTimeServiceFlag"] = value; } }

        public Nullable<System.Boolean> DSWritableFlag { get { return ManagementObject["DSWritableFlag"] as Nullable<System.Boolean>; } set { ManagementObject["DSWritableFlag"] = value; } }

        /// <summary>
        /// The getter parses WMI's DMTF text with ManagementDateTimeConverter.ToDateTime. The
        /// setter hands the DateTime? to the indexer as is, without DMTF conversion.
        /// </summary>
        public Nullable<System.DateTime> InstallDate { get { if (ManagementObject["InstallDate"] != null) { return System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as String); } else { return null; } } set { ManagementObject["InstallDate"] = value; } }

        public String Name { get { return ManagementObject["Name"] as String; } set { ManagementObject["Name"] = value; } }

        public String NameFormat { get { return ManagementObject["NameFormat"] as String; } set { ManagementObject["NameFormat"] = value; } }

        public String PrimaryOwnerContact { get { return ManagementObject["PrimaryOwnerContact"] as String; } set { ManagementObject["PrimaryOwnerContact"] = value; } }

        public String PrimaryOwnerName { get { return ManagementObject["PrimaryOwnerName"] as String; } set { ManagementObject["PrimaryOwnerName"] = value; } }

        public String[] Roles { get { return ManagementObject["Roles"] as String[]; } set { ManagementObject["Roles"] = value; } }

        public String Status { get { return ManagementObject["Status"] as String; } set { ManagementObject["Status"] = value; } }

        public Win32_NTDomain(ManagementObject obj) {
            this.ManagementObject = obj;
        }



        /// <summary>
        /// Returns one wrapper per matching instance, in collection order, or an empty list when
        /// nothing matches. A failed connection or a rejected query throws instead.
        /// </summary>
        public static IList<Win32_NTDomain> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<Win32_NTDomain> list = new List<Win32_NTDomain>();
            // "." in the path means the local machine; any other value becomes the host part of
            // \\host\root\cimv2.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string query = "select * from Win32_NTDomain";
            // The filter is appended without escaping, so it must already be valid WQL. For
            // example, "DomainName = 'CORP'" yields select * from Win32_NTDomain where DomainName
            // = 'CORP'.
            if (!String.IsNullOrEmpty(filter)) { query += " where " + filter; }
            ObjectQuery oquery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, oquery);
            // The value counts minutes, so the default gives new TimeSpan(0, 20, 0), a 20-minute
            // limit on the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            ManagementObjectCollection collection = searcher.Get();
            // Each result is wrapped as it arrives. The wrapper keeps the ManagementObject itself,
            // so later property reads use the data fetched by this query rather than querying
            // again.
            foreach (ManagementObject i in collection) {
                list.Add(new Win32_NTDomain(i));
            }

            return list;
        }
    }
}

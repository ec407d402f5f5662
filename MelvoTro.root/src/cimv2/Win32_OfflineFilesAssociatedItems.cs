/*
 * Wraps one WMI Win32_OfflineFilesAssociatedItems instance in root\cimv2 and exposes its
 * Antecedent and Dependent properties as plain strings on the ManagementObject. GetInstances runs
 * a select query against the namespace on the given machine, with an optional where clause, and
 * wraps each returned object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_OfflineFilesAssociatedItems
    {
        public ManagementObject ManagementObject { get; set; }
        public string Antecedent
        {
            // The value is returned as held in the object, and 'as string' gives null when it is
            // absent or not a string.
            get { return ManagementObject["Antecedent"] as string; }
            set { ManagementObject["Antecedent"] = value; }
        }
                
        public string Dependent
        {
            get { return ManagementObject["Dependent"] as string; }
            set { ManagementObject["Dependent"] = value; }
        }
        
        public Win32_OfflineFilesAssociatedItems(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<Win32_OfflineFilesAssociatedItems> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var col = new List<Win32_OfflineFilesAssociatedItems>();
            var scope = new ManagementScope(String.Format("\\\\{0}\\root\\cimv2", computerName));
            scope.Connect();
            string query = "select * from Win32_OfflineFilesAssociatedItems";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            var objectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // One wrapper is added per result, and if nothing matches, the empty list is returned.
            foreach (ManagementObject item in searcher.Get())
                col.Add(new Win32_OfflineFilesAssociatedItems(item));
            return col;
        }

    }
}

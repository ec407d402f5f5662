/*
 * Wraps one WMI Win32_ProductResource instance in root\cimv2 and exposes its Product and Resource
 * properties as strings. GetInstances connects to the namespace on the given machine and queries
 * with an optional where clause. It wraps each result while the searcher and result collection are
 * held in using blocks.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_ProductResource
    {
        public ManagementObject ManagementObject { get; set; }
        public string Product
        {
            get { return ManagementObject["Product"] as string; }
            set { ManagementObject["Product"] = value; }
        }
                
        public string Resource
        {
            get { return ManagementObject["Resource"] as string; }
            set { ManagementObject["Resource"] = value; }
        }
        
        public Win32_ProductResource(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<Win32_ProductResource> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var col = new List<Win32_ProductResource>();
            var scope = new ManagementScope(String.Format("\\\\{0}\\root\\cimv2", computerName));
            scope.Connect();
            string query = "select * from Win32_ProductResource";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            var objectQuery = new ObjectQuery(query);
            using (var searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                // The timeout is in minutes, so the default connectTimeout of 20 allows 20
                // minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // Both using blocks end only after the loop has wrapped every item, so the list is
                // complete before disposal.
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject item in results)
                        col.Add(new Win32_ProductResource(item));
                }
            }
            return col;
        }

    }
}

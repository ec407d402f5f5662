/*
 * Wraps one WMI Win32_MountPoint instance in root\cimv2 and exposes its Directory and Volume
 * properties as strings on the ManagementObject. GetInstances connects to the namespace on the
 * named machine and queries every instance, or only those matching a where clause from the caller.
 * It then wraps each result in the order enumerated.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_MountPoint
    {
        public ManagementObject ManagementObject { get; set; }
        public string Directory
        {
            get { return ManagementObject["Directory"] as string; }
            set { ManagementObject["Directory"] = value; }
        }
                
        public string Volume
        {
            get { return ManagementObject["Volume"] as string; }
            set { ManagementObject["Volume"] = value; }
        }
        
        public Win32_MountPoint(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<Win32_MountPoint> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var col = new List<Win32_MountPoint>();
            var scope = new ManagementScope(String.Format("\\\\{0}\\root\\cimv2", computerName));
            scope.Connect();
            string query = "select * from Win32_MountPoint";
            // The filter is concatenated as raw WQL, so any quoting and escaping inside it are
            // left to the caller.
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            var objectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
                col.Add(new Win32_MountPoint(item));
            return col;
        }

    }
}

/*
 * Reads and writes UWF_ExcludedRegistryKey instances from Root\StandardCimv2\embedded through a
 * ManagementObject wrapper. Its single typed property, RegistryKey, maps to the WMI property of
 * that name. GetInstances queries the namespace, optionally filtered by a WQL where clause, and
 * wraps every match.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.standardcimv2.embedded
{
    public class UWF_ExcludedRegistryKey
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Null when the WMI value is absent or is not a string. Setting it changes only the local
        /// object.
        /// </summary>
        public string RegistryKey { get { return ManagementObject["RegistryKey"] as string; } set { ManagementObject["RegistryKey"] = value; } }

        public UWF_ExcludedRegistryKey(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<UWF_ExcludedRegistryKey> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<UWF_ExcludedRegistryKey>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\StandardCimv2\embedded");
            scope.Connect();
            var queryStr = "select * from UWF_ExcludedRegistryKey";
            if(!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;
            var query = new ObjectQuery(queryStr);
            using (var searcher = new ManagementObjectSearcher(scope,query))
            {
                // connectTimeout is taken as minutes here, 20 by default.
                searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
                using (var collection = searcher.Get())
                    foreach (ManagementObject wmiObj in collection)
                        result.Add(new UWF_ExcludedRegistryKey(wmiObj));
            }
            return result;
        }

    }
}

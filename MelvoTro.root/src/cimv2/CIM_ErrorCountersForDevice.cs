/*
 * Wraps one WMI instance of CIM_ErrorCountersForDevice from the root\cimv2 namespace. Its Element
 * and Stats properties are strings, read from and written to the underlying ManagementObject.
 * GetInstances runs a WQL query, optionally narrowed by a where clause from the caller, and wraps
 * each returned object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class CIM_ErrorCountersForDevice
    {
        /// <summary>
        /// Every property below reads and writes through this object's indexer, so it must be
        /// non-null before any property is used.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public string Element
        {
            get { return ManagementObject["Element"] as string; }
            set { ManagementObject["Element"] = value; }
        }
                
        public string Stats
        {
            get { return ManagementObject["Stats"] as string; }
            set { ManagementObject["Stats"] = value; }
        }
        
        public CIM_ErrorCountersForDevice(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<CIM_ErrorCountersForDevice> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var col = new List<CIM_ErrorCountersForDevice>();
            var scope = new ManagementScope(String.Format("\\\\{0}\\root\\cimv2", computerName));
            scope.Connect();
            string query = "select * from CIM_ErrorCountersForDevice";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            var objectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            // TimeSpan(0, connectTimeout, 0) is hours, minutes, seconds, so the default of 20
            // gives a 20-minute timeout on the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
                col.Add(new CIM_ErrorCountersForDevice(item));
            return col;
        }

    }
}

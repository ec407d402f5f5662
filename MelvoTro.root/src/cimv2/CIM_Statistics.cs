/*
 * Wraps one WMI instance of CIM_Statistics in root\cimv2 and maps its Element and Stats properties
 * to strings on the underlying ManagementObject. GetInstances connects to the namespace and runs
 * select * with an optional where clause and a timeout. It returns one wrapper per result, and an
 * empty result gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class CIM_Statistics
    {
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
        
        public CIM_Statistics(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<CIM_Statistics> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var col = new List<CIM_Statistics>();
            var scope = new ManagementScope(String.Format("\\\\{0}\\root\\cimv2", computerName));
            // Connect runs before the timeout below is set, so that timeout does not govern this
            // connection step.
            scope.Connect();
            string query = "select * from CIM_Statistics";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            var objectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
                col.Add(new CIM_Statistics(item));
            return col;
        }

    }
}

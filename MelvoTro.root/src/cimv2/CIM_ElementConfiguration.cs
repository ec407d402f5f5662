/*
 * Wraps one CIM_ElementConfiguration instance from root\cimv2, reading and writing its
 * Configuration and Element properties as strings on the held ManagementObject. GetInstances
 * connects to the named computer ("." for local), queries with an optional where clause and wraps
 * each returned object.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;

    public class CIM_ElementConfiguration
    {
        
        public ManagementObject ManagementObject { get; set; }
        
        public string Configuration
        {
            get
            {
                // Null when the stored value is null or is not a string.
                return (this.ManagementObject["Configuration"] as string);
            }
            set
            {
                ManagementObject["Configuration"] = value;
            }
        }
        
        public string Element
        {
            get
            {
                return (this.ManagementObject["Element"] as string);
            }
            set
            {
                ManagementObject["Element"] = value;
            }
        }

        public CIM_ElementConfiguration(ManagementObject obj)
        {
            // No null check; a null obj fails only on the first property access.
            ManagementObject = obj;
        }

        public static IList<CIM_ElementConfiguration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CIM_ElementConfiguration> list = new List<CIM_ElementConfiguration>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            string queryString = "select * from CIM_ElementConfiguration";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString = queryString + " where " + filter;
            }

            ObjectQuery objQuery = new ObjectQuery(queryString);
            // using var disposes the searcher and the result collection when the method returns,
            // after the loop has filled the list.
            using var searcher = new ManagementObjectSearcher(scope, objQuery);
            // connectTimeout is the minutes field of the TimeSpan and bounds the search, not the
            // Connect call above.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            using var results = searcher.Get();
            foreach (var baseObj in results)
            {
                list.Add(new CIM_ElementConfiguration((ManagementObject)baseObj));
            }
            return list;
        }
    }
}

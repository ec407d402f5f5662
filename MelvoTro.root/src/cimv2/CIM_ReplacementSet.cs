/*
 * Wraps one CIM_ReplacementSet instance from root\cimv2 and exposes its Description and Name as
 * strings read from and written to the held ManagementObject. GetInstances builds a WQL select,
 * runs it against \\computerName\root\cimv2 and returns one wrapper per result.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.ComponentModel;
    using System.Management;
    using System.Collections.Generic;

    public class CIM_ReplacementSet
    {
        
        public ManagementObject ManagementObject { get; set; }
        
        public string Description
        {
            get
            {
                return (this.ManagementObject["Description"] as string);
            }
            set
            {
                // Sets only the local copy; no Put call follows in this class.
                ManagementObject["Description"] = value;
            }
        }
        
        public string Name
        {
            get
            {
                return (this.ManagementObject["Name"] as string);
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }

        public CIM_ReplacementSet(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<CIM_ReplacementSet> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CIM_ReplacementSet> list = new List<CIM_ReplacementSet>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect runs before the query, so an unreachable computer throws here before any
            // search.
            scope.Connect();

            string queryString = "select * from CIM_ReplacementSet";
            if (!string.IsNullOrEmpty(filter))
            {
                // An empty or null filter leaves the query unfiltered; otherwise its text follows
                // " where " unchanged.
                queryString = queryString + " where " + filter;
            }

            ObjectQuery objQuery = new ObjectQuery(queryString);
            using (var searcher = new ManagementObjectSearcher(scope, objQuery))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // The using blocks dispose the collection, then the searcher, once every object
                // has been wrapped.
                using (var results = searcher.Get())
                {
                    foreach (var baseObj in results)
                    {
                        list.Add(new CIM_ReplacementSet((ManagementObject)baseObj));
                    }
                }
            }
            return list;
        }
    }
}

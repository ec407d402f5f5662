/*
 * Wraps WMI CIM_MemoryOnCard objects from root\cimv2; each of its three string members passes
 * through to the held ManagementObject, and GetInstances builds and runs the query and wraps each
 * result.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    using System.Management.Instrumentation;
    
    public class CIM_MemoryOnCard
    {
        public ManagementObject ManagementObject {get; set;}
        /// <summary>
        /// Gets return null for an unset or non-string value, and sets change only the local
        /// object.
        /// </summary>
        public string GroupComponent { get { return ManagementObject["GroupComponent"] as string; } set { ManagementObject["GroupComponent"] = value; } }
        public string LocationWithinContainer { get { return ManagementObject["LocationWithinContainer"] as string; } set { ManagementObject["LocationWithinContainer"] = value; } }
        public string PartComponent { get { return ManagementObject["PartComponent"] as string; } set { ManagementObject["PartComponent"] = value; } }

        public CIM_MemoryOnCard(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<CIM_MemoryOnCard> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<CIM_MemoryOnCard>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            var queryString = "select * from CIM_MemoryOnCard";
            if (!String.IsNullOrEmpty(filter))
            {
                // The filter is placed after " where " unchanged, so "GroupComponent = 'a'" yields
                // "select * from CIM_MemoryOnCard where GroupComponent = 'a'".
                queryString += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryString);

            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The value counts minutes, not seconds, so the default of 20 becomes a twenty-minute
            // query timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mo in searcher.Get())
            {
                list.Add(new CIM_MemoryOnCard(mo));
            }
            return list;
        }
    }
}

/*
 * Exposes each WMI CIM_ChassisInRack instance in root\cimv2 as a wrapper whose properties pass
 * straight through to the held ManagementObject. GetInstances connects to the given machine, where
 * "." is the local one, and runs a select-all query with an optional where clause. It returns one
 * wrapper per result, or an empty list when nothing matches.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    using System.Management.Instrumentation;
    
    public class CIM_ChassisInRack
    {
        public ManagementObject ManagementObject {get; set;}
        /// <summary>
        /// The as-cast unboxes only a boxed UInt32, so a missing value or one of another numeric
        /// type reads as null rather than throwing.
        /// </summary>
        public Nullable<System.UInt32> BottomU { get { return ManagementObject["BottomU"] as Nullable<System.UInt32>; } set { ManagementObject["BottomU"] = value; } }
        public string GroupComponent { get { return ManagementObject["GroupComponent"] as string; } set { ManagementObject["GroupComponent"] = value; } }
        public string LocationWithinContainer { get { return ManagementObject["LocationWithinContainer"] as string; } set { ManagementObject["LocationWithinContainer"] = value; } }
        public string PartComponent { get { return ManagementObject["PartComponent"] as string; } set { ManagementObject["PartComponent"] = value; } }

        public CIM_ChassisInRack(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<CIM_ChassisInRack> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<CIM_ChassisInRack>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect throws if the machine or namespace cannot be reached, before any query is
            // built.
            scope.Connect();

            var queryString = "select * from CIM_ChassisInRack";
            if (!String.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryString);

            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // Both using blocks dispose the searcher and the result collection once the loop
                // ends, while the list keeps the wrappers added inside.
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject mo in results)
                    {
                        list.Add(new CIM_ChassisInRack(mo));
                    }
                }
            }
            return list;
        }
    }
}

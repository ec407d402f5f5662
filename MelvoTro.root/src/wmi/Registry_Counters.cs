/*
 * Wraps instances of the WMI class Registry_Counters from Root\WMI, exposing eleven UInt64
 * counters, Counter1 through Counter11, and a UInt32 Flags value. Every accessor goes to the held
 * ManagementObject by property name, so the order in which the properties are declared has no
 * effect. GetInstances connects to the given machine, builds a select with an optional where
 * clause, and wraps each returned object in a list.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{

    public class Registry_Counters
    {
        /// <summary>
        /// All twelve properties read and write through this object. A null value makes every
        /// access throw NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The as cast to UInt64? yields null when the property is missing or boxed as any other
        /// type, such as UInt32.
        /// </summary>
        public UInt64? Counter1
        {
            get { return ManagementObject["Counter1"] as UInt64?; }
            set { ManagementObject["Counter1"] = value; }
        }

        public UInt64? Counter10
        {
            get { return ManagementObject["Counter10"] as UInt64?; }
            set { ManagementObject["Counter10"] = value; }
        }

        public UInt64? Counter11
        {
            get { return ManagementObject["Counter11"] as UInt64?; }
            set { ManagementObject["Counter11"] = value; }
        }

        public UInt64? Counter2
        {
            get { return ManagementObject["Counter2"] as UInt64?; }
            set { ManagementObject["Counter2"] = value; }
        }

        public UInt64? Counter3
        {
            get { return ManagementObject["Counter3"] as UInt64?; }
            set { ManagementObject["Counter3"] = value; }
        }

        public UInt64? Counter4
        {
            get { return ManagementObject["Counter4"] as UInt64?; }
            set { ManagementObject["Counter4"] = value; }
        }

        public UInt64? Counter5
        {
            get { return ManagementObject["Counter5"] as UInt64?; }
            set { ManagementObject["Counter5"] = value; }
        }

        public UInt64? Counter6
        {
            get { return ManagementObject["Counter6"] as UInt64?; }
            set { ManagementObject["Counter6"] = value; }
        }

        public UInt64? Counter7
        {
            get { return ManagementObject["Counter7"] as UInt64?; }
            set { ManagementObject["Counter7"] = value; }
        }

        public UInt64? Counter8
        {
            get { return ManagementObject["Counter8"] as UInt64?; }
            set { ManagementObject["Counter8"] = value; }
        }

        public UInt64? Counter9
        {
            get { return ManagementObject["Counter9"] as UInt64?; }
            set { ManagementObject["Counter9"] = value; }
        }

        /// <summary>
        /// Flags is read as UInt32?, unlike the counters, so here a value boxed as UInt64 would
        /// come back null.
        /// </summary>
        public UInt32? Flags
        {
            get { return ManagementObject["Flags"] as UInt32?; }
            set { ManagementObject["Flags"] = value; }
        }

        public Registry_Counters(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// filter is appended after where without change: "Flags = 0" gives "select * from
        /// Registry_Counters where Flags = 0". Null or empty omits the clause.
        /// </summary>
        public static IList<Registry_Counters> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Registry_Counters>();

            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            // Connect is called before the query is built, so an unreachable computerName fails
            // here before any searching.
            scope.Connect();

            var wmiObject = "select * from Registry_Counters";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiObject += $" where {filter}";
            }
            var query = new ObjectQuery(wmiObject);
            var searcher = new ManagementObjectSearcher(scope, query);
            // The timeout argument is minutes: the default 20 allows the query twenty minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Each returned object is wrapped in the order it is enumerated.
            foreach (ManagementObject managementObject in searcher.Get())
            {
                instances.Add(new Registry_Counters(managementObject));
            }

            return instances;
        }
    }
}

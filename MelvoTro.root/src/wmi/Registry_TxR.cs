/*
 * Wraps instances of the WMI class Registry_TxR from Root\WMI and maps six properties of mixed
 * types onto the held ManagementObject by name. GetInstances connects to the chosen machine, runs
 * a select with an optional where clause, and wraps each returned object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{

    public class Registry_TxR
    {
        public ManagementObject ManagementObject { get; set; }

        public UInt32? Flags
        {
            get { return ManagementObject["Flags"] as UInt32?; }
            set { ManagementObject["Flags"] = value; }
        }

        /// <summary>
        /// Hive is read as a string here, while the other registry wrappers read Hive as UInt32?. A
        /// numeric value would therefore come back as null.
        /// </summary>
        public string Hive
        {
            get { return ManagementObject["Hive"] as string; }
            set { ManagementObject["Hive"] = value; }
        }

        /// <summary>
        /// ulong is the same type as UInt64, so this getter yields null for any value not boxed as
        /// UInt64.
        /// </summary>
        public ulong? OperationTime
        {
            get { return ManagementObject["OperationTime"] as ulong?; }
            set { ManagementObject["OperationTime"] = value; }
        }

        public UInt32? Status
        {
            get { return ManagementObject["Status"] as UInt32?; }
            set { ManagementObject["Status"] = value; }
        }

        /// <summary>
        /// TxrGUID is passed through as a raw object with no cast, so callers must check its
        /// runtime type themselves.
        /// </summary>
        public object TxrGUID
        {
            get { return ManagementObject["TxrGUID"]; }
            set { ManagementObject["TxrGUID"] = value; }
        }

        public UInt32? UowCount
        {
            get { return ManagementObject["UowCount"] as UInt32?; }
            set { ManagementObject["UowCount"] = value; }
        }

        public Registry_TxR(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// filter is appended verbatim after where, for example "Status = 0". Null or empty leaves
        /// the query unfiltered.
        /// </summary>
        public static IList<Registry_TxR> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Registry_TxR>();

            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            var wmiObject = "select * from Registry_TxR";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiObject += $" where {filter}";
            }
            var query = new ObjectQuery(wmiObject);
            var searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout is in minutes: the default is a 20-minute query limit.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject managementObject in searcher.Get())
            {
                instances.Add(new Registry_TxR(managementObject));
            }

            return instances;
        }
    }
}

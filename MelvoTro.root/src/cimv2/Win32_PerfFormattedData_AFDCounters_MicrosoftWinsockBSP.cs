/*
 * Wraps instances of the formatted Winsock AFD performance class from root\cimv2 in typed
 * properties over a ManagementObject. Each getter looks up the property by name at call time and
 * casts it with as, so an absent value or one boxed as a different type reads as null. Setters
 * change only the in-memory object; nothing here calls Put. GetInstances is the only entry point
 * that produces instances: it connects, queries with an optional where clause, and wraps each
 * result in order.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class Win32_PerfFormattedData_AFDCounters_MicrosoftWinsockBSP
    {
        /// <summary>
        /// Every accessor below reads through this reference when it is called. Replacing it
        /// redirects all of them, and a null value makes each one throw NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public string Caption
        {
            get
            {
                return ManagementObject["Caption"] as string;
            }
            set
            {
                ManagementObject["Caption"] = value;
            }
        }

        public string Description
        {
            get
            {
                return ManagementObject["Description"] as string;
            }
            set
            {
                ManagementObject["Description"] = value;
            }
        }

        /// <summary>
        /// The cast needs the value boxed as a uint, which spans 0 to 4,294,967,295; a value boxed
        /// as any other integer type reads as null.
        /// </summary>
        public uint? DroppedDatagrams
        {
            get
            {
                return ManagementObject["DroppedDatagrams"] as uint?;
            }
            set
            {
                ManagementObject["DroppedDatagrams"] = value;
            }
        }

        public uint? DroppedDatagramsPersec
        {
            get
            {
                return ManagementObject["DroppedDatagramsPersec"] as uint?;
            }
            set
            {
                ManagementObject["DroppedDatagramsPersec"] = value;
            }
        }

        /// <summary>
        /// Frequency and Timestamp values are returned as stored, and nothing in this class
        /// combines them. Elapsed seconds between two samples would be (T2 - T1) / F. For example,
        /// with F = 10,000,000, timestamps 30,000,000 apart give 3 seconds.
        /// </summary>
        public ulong? Frequency_Object
        {
            get
            {
                return ManagementObject["Frequency_Object"] as ulong?;
            }
            set
            {
                ManagementObject["Frequency_Object"] = value;
            }
        }

        public ulong? Frequency_PerfTime
        {
            get
            {
                return ManagementObject["Frequency_PerfTime"] as ulong?;
            }
            set
            {
                ManagementObject["Frequency_PerfTime"] = value;
            }
        }

        public ulong? Frequency_Sys100NS
        {
            get
            {
                return ManagementObject["Frequency_Sys100NS"] as ulong?;
            }
            set
            {
                ManagementObject["Frequency_Sys100NS"] = value;
            }
        }

        public string Name
        {
            get
            {
                return ManagementObject["Name"] as string;
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }

        public uint? RejectedConnections
        {
            get
            {
                return ManagementObject["RejectedConnections"] as uint?;
            }
            set
            {
                ManagementObject["RejectedConnections"] = value;
            }
        }

        public uint? RejectedConnectionsPersec
        {
            get
            {
                return ManagementObject["RejectedConnectionsPersec"] as uint?;
            }
            set
            {
                ManagementObject["RejectedConnectionsPersec"] = value;
            }
        }

        /// <summary>
        /// Timestamps come from the same ManagementObject as the counters, so the two describe one
        /// sample. Comparing them requires a second GetInstances call.
        /// </summary>
        public ulong? Timestamp_Object
        {
            get
            {
                return ManagementObject["Timestamp_Object"] as ulong?;
            }
            set
            {
                ManagementObject["Timestamp_Object"] = value;
            }
        }

        public ulong? Timestamp_PerfTime
        {
            get
            {
                return ManagementObject["Timestamp_PerfTime"] as ulong?;
            }
            set
            {
                ManagementObject["Timestamp_PerfTime"] = value;
            }
        }

        public ulong? Timestamp_Sys100NS
        {
            get
            {
                return ManagementObject["Timestamp_Sys100NS"] as ulong?;
            }
            set
            {
                ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }

        /// <summary>
        /// Stores obj without checking it. A null obj is accepted here and fails only later, when a
        /// property is read or set.
        /// </summary>
        public Win32_PerfFormattedData_AFDCounters_MicrosoftWinsockBSP(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Win32_PerfFormattedData_AFDCounters_MicrosoftWinsockBSP> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_PerfFormattedData_AFDCounters_MicrosoftWinsockBSP>();
            // The default "." yields \\.\root\cimv2, the local machine. Any other computerName is
            // inserted between the two backslashes and the namespace.
            var managementScope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            // Connect runs before the query is built, so an unreachable host or denied access
            // surfaces as an exception from here and no list is returned.
            managementScope.Connect();
            var queryStr = "select * from Win32_PerfFormattedData_AFDCounters_MicrosoftWinsockBSP";
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }
            var objectQuery = new ObjectQuery(queryStr);
            using (var objectSearcher = new ManagementObjectSearcher(managementScope, objectQuery))
            {
                // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, and
                // it applies to the search rather than to Connect; the default 20 means 20
                // minutes.
                objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // Results are copied into the list before the collection and the searcher are
                // disposed. An empty query result yields an empty list.
                using (var objects = objectSearcher.Get())
                {
                    foreach (ManagementObject obj in objects)
                    {
                        result.Add(new Win32_PerfFormattedData_AFDCounters_MicrosoftWinsockBSP(obj));
                    }
                }
            }
            return result;
        }
    }
}

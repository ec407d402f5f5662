/*
 * Wraps instances of the WMI class Win32_PerfRawData_Counters_EventTracingforWindows from
 * root\cimv2 in typed objects. GetInstances connects, builds a WQL select with an optional where
 * clause and wraps every ManagementObject the searcher returns. The properties forward each get
 * and set by name to that object, so the class holds nothing but the reference. Its property set
 * matches the formatted EventTracingforWindows class, but it queries the raw class.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.ComponentModel;
    using System.Management;
    using System.Collections.Generic;
    using System.Security.Permissions;
    
    
    public class Win32_PerfRawData_Counters_EventTracingforWindows
    {
        
        /// <summary>
        /// All accessors read and write through this object. A null here makes every property throw
        /// NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// No check is made on obj's WMI class; any object given is stored as is.
        /// </summary>
        public Win32_PerfRawData_Counters_EventTracingforWindows(ManagementObject obj)
        {
            ManagementObject = obj;
        }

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


        public ulong? Frequency_Object
        {
            get
            {
                // The as cast needs a boxed ulong. A null value, or one boxed as another type,
                // reads back as null rather than throwing.
                return ManagementObject["Frequency_Object"] as ulong?;
            }
            set
            {
                // Updates only the local ManagementObject. This class issues no Put, so WMI is not
                // changed.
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
                // A missing or non-string Name reads as null.
                return ManagementObject["Name"] as string;
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }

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

        public uint? TotalMemoryUsageNonPagedPool
        {
            get
            {
                // The four Totalnumberof counts and both memory figures are uint?, so only a boxed
                // uint yields a number; anything else gives null.
                return ManagementObject["TotalMemoryUsageNonPagedPool"] as uint?;
            }
            set
            {
                ManagementObject["TotalMemoryUsageNonPagedPool"] = value;
            }
        }

        public uint? TotalMemoryUsagePagedPool
        {
            get
            {
                return ManagementObject["TotalMemoryUsagePagedPool"] as uint?;
            }
            set
            {
                ManagementObject["TotalMemoryUsagePagedPool"] = value;
            }
        }

        public uint? TotalNumberofActiveSessions
        {
            get
            {
                return ManagementObject["TotalNumberofActiveSessions"] as uint?;
            }
            set
            {
                ManagementObject["TotalNumberofActiveSessions"] = value;
            }
        }

        public uint? TotalNumberofDistinctDisabledProviders
        {
            get
            {
                return ManagementObject["TotalNumberofDistinctDisabledProviders"] as uint?;
            }
            set
            {
                ManagementObject["TotalNumberofDistinctDisabledProviders"] = value;
            }
        }

        public uint? TotalNumberofDistinctEnabledProviders
        {
            get
            {
                return ManagementObject["TotalNumberofDistinctEnabledProviders"] as uint?;
            }
            set
            {
                ManagementObject["TotalNumberofDistinctEnabledProviders"] = value;
            }
        }

        public uint? TotalNumberofDistinctPreEnabledProviders
        {
            get
            {
                return ManagementObject["TotalNumberofDistinctPreEnabledProviders"] as uint?;
            }
            set
            {
                ManagementObject["TotalNumberofDistinctPreEnabledProviders"] = value;
            }
        }

        /// <summary>
        /// Each call creates its own scope, query and searcher and returns a fresh list, empty when
        /// nothing matches.
        /// </summary>
        public static System.Collections.Generic.IList<Win32_PerfRawData_Counters_EventTracingforWindows> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new System.Collections.Generic.List<Win32_PerfRawData_Counters_EventTracingforWindows>();
            // "." targets the local machine as \\.\root\cimv2; any other computerName is inserted
            // unchanged.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Throws here if the host cannot be reached or access is refused, so no query is
            // attempted.
            scope.Connect();

            var queryStr = $@"select * from Win32_PerfRawData_Counters_EventTracingforWindows";
            // The filter is WQL appended after " where ": "Name = 'x'" gives "... where Name =
            // 'x'", and null or empty adds nothing.
            if (!string.IsNullOrEmpty(filter))
                queryStr += $@" where {filter}";
            var query = new ObjectQuery(queryStr);

            var searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout is the minutes argument of TimeSpan, so the default 20 is twenty
            // minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Any failure while enumerating propagates, so a caller never sees a partly filled
            // list.
            foreach (ManagementObject m in searcher.Get())
                collection.Add(new Win32_PerfRawData_Counters_EventTracingforWindows(m));

            return collection;
        }
    }
}

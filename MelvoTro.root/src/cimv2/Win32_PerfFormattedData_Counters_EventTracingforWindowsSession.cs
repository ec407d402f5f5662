/*
 * Fetches instances of the WMI class
 * Win32_PerfFormattedData_Counters_EventTracingforWindowsSession from root\cimv2 and exposes their
 * values as typed properties. GetInstances builds the scope path, connects, runs a select with an
 * optional where clause and wraps each result. The properties then forward every get and set to
 * the wrapped ManagementObject by property name.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.ComponentModel;
    using System.Management;
    using System.Collections.Generic;
    using System.Security.Permissions;
    
    
    public class Win32_PerfFormattedData_Counters_EventTracingforWindowsSession
    {
        
        /// <summary>
        /// Shared by every accessor below. The wrapper holds no copy of any value, so reads reflect
        /// whatever this object currently holds.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        public Win32_PerfFormattedData_Counters_EventTracingforWindowsSession(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public uint? BufferMemoryUsageNonPagedPool
        {
            get
            {
                // Yields a number only when the stored value is a boxed uint. A null value or any
                // other boxed type turns into null through the as cast.
                return ManagementObject["BufferMemoryUsageNonPagedPool"] as uint?;
            }
            set
            {
                ManagementObject["BufferMemoryUsageNonPagedPool"] = value;
            }
        }

        public uint? BufferMemoryUsagePagedPool
        {
            get
            {
                return ManagementObject["BufferMemoryUsagePagedPool"] as uint?;
            }
            set
            {
                ManagementObject["BufferMemoryUsagePagedPool"] = value;
            }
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

        public ulong? EventsLoggedpersec
        {
            get
            {
                // Declared as ulong?, unlike the uint? EventsLost below. The as cast requires that
                // exact boxed type or it returns null.
                return ManagementObject["EventsLoggedpersec"] as ulong?;
            }
            set
            {
                ManagementObject["EventsLoggedpersec"] = value;
            }
        }

        public uint? EventsLost
        {
            get
            {
                return ManagementObject["EventsLost"] as uint?;
            }
            set
            {
                // Sets the value on the local object only. Without a Put call, which this class
                // never makes, WMI keeps its own value.
                ManagementObject["EventsLost"] = value;
            }
        }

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
                // as string returns null for a missing value or a non-string value instead of
                // throwing.
                return ManagementObject["Name"] as string;
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }

        public uint? NumberofRealTimeConsumers
        {
            get
            {
                return ManagementObject["NumberofRealTimeConsumers"] as uint?;
            }
            set
            {
                ManagementObject["NumberofRealTimeConsumers"] = value;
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

        /// <summary>
        /// Every call opens its own scope and searcher and returns a new list; no connection is
        /// reused between calls.
        /// </summary>
        public static System.Collections.Generic.IList<Win32_PerfFormattedData_Counters_EventTracingforWindowsSession> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new System.Collections.Generic.List<Win32_PerfFormattedData_Counters_EventTracingforWindowsSession>();
            // computerName is placed into the path unchanged, so "." gives \\.\root\cimv2 on the
            // local machine.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // The explicit Connect surfaces connection and access errors before the query runs.
            scope.Connect();

            var queryStr = $@"select * from Win32_PerfFormattedData_Counters_EventTracingforWindowsSession";
            // A non-empty filter such as "Name = 'x'" is added after " where "; null or empty
            // keeps the plain select.
            if (!string.IsNullOrEmpty(filter))
                queryStr += $@" where {filter}";
            var query = new ObjectQuery(queryStr);

            var searcher = new ManagementObjectSearcher(scope, query);
            // The minutes argument of TimeSpan receives connectTimeout, so 20 means twenty
            // minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Each result is wrapped as is. Zero matches leave the list empty rather than null.
            foreach (ManagementObject m in searcher.Get())
                collection.Add(new Win32_PerfFormattedData_Counters_EventTracingforWindowsSession(m));

            return collection;
        }
    }
}

/*
 * Gives typed access to the raw WAS application pool counters in root\cimv2, one wrapper per WMI
 * instance. Each property looks up its value by name on the wrapped ManagementObject and casts it
 * with as, so absent or differently boxed values read as null. Values are returned exactly as
 * stored, with no derived rates. Setters alter only the in-memory object; nothing here calls Put.
 * GetInstances connects to the chosen host, builds a WQL select with an optional where clause,
 * runs it with a timeout, and returns the wrapped results.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class Win32_PerfRawData_APPPOOLCountersProvider_APPPOOLWAS
    {
        /// <summary>
        /// Every property dereferences this reference on each access. Swapping it redirects all of
        /// them, and null makes each one throw NullReferenceException.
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

        /// <summary>
        /// The state is a bare number. This class gives it no meaning and reads null unless the
        /// value is boxed as a uint.
        /// </summary>
        public uint? CurrentApplicationPoolState
        {
            get
            {
                return ManagementObject["CurrentApplicationPoolState"] as uint?;
            }
            set
            {
                ManagementObject["CurrentApplicationPoolState"] = value;
            }
        }

        /// <summary>
        /// The ulong? cast requires a value boxed as a 64-bit unsigned integer. Any other boxed
        /// type reads as null rather than being converted.
        /// </summary>
        public ulong? CurrentApplicationPoolUptime
        {
            get
            {
                return ManagementObject["CurrentApplicationPoolUptime"] as ulong?;
            }
            set
            {
                ManagementObject["CurrentApplicationPoolUptime"] = value;
            }
        }

        public uint? CurrentWorkerProcesses
        {
            get
            {
                return ManagementObject["CurrentWorkerProcesses"] as uint?;
            }
            set
            {
                ManagementObject["CurrentWorkerProcesses"] = value;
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
        /// Frequency and Timestamp values are returned unchanged. Between two samples, elapsed
        /// seconds are (T2 - T1) / F; for example, F = 10,000,000 and timestamps 10,000,000 apart
        /// give 1 second.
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

        public uint? MaximumWorkerProcesses
        {
            get
            {
                return ManagementObject["MaximumWorkerProcesses"] as uint?;
            }
            set
            {
                ManagementObject["MaximumWorkerProcesses"] = value;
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

        public uint? RecentWorkerProcessFailures
        {
            get
            {
                return ManagementObject["RecentWorkerProcessFailures"] as uint?;
            }
            set
            {
                ManagementObject["RecentWorkerProcessFailures"] = value;
            }
        }

        public ulong? TimeSinceLastWorkerProcessFailure
        {
            get
            {
                return ManagementObject["TimeSinceLastWorkerProcessFailure"] as ulong?;
            }
            set
            {
                ManagementObject["TimeSinceLastWorkerProcessFailure"] = value;
            }
        }

        /// <summary>
        /// The timestamps come from the same ManagementObject as the counters, so they describe one
        /// sample. A second sample needs another GetInstances call.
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

        public uint? TotalApplicationPoolRecycles
        {
            get
            {
                return ManagementObject["TotalApplicationPoolRecycles"] as uint?;
            }
            set
            {
                ManagementObject["TotalApplicationPoolRecycles"] = value;
            }
        }

        public ulong? TotalApplicationPoolUptime
        {
            get
            {
                return ManagementObject["TotalApplicationPoolUptime"] as ulong?;
            }
            set
            {
                ManagementObject["TotalApplicationPoolUptime"] = value;
            }
        }

        public uint? TotalWorkerProcessesCreated
        {
            get
            {
                return ManagementObject["TotalWorkerProcessesCreated"] as uint?;
            }
            set
            {
                ManagementObject["TotalWorkerProcessesCreated"] = value;
            }
        }

        public uint? TotalWorkerProcessFailures
        {
            get
            {
                return ManagementObject["TotalWorkerProcessFailures"] as uint?;
            }
            set
            {
                ManagementObject["TotalWorkerProcessFailures"] = value;
            }
        }

        public uint? TotalWorkerProcessPingFailures
        {
            get
            {
                return ManagementObject["TotalWorkerProcessPingFailures"] as uint?;
            }
            set
            {
                ManagementObject["TotalWorkerProcessPingFailures"] = value;
            }
        }

        public uint? TotalWorkerProcessShutdownFailures
        {
            get
            {
                return ManagementObject["TotalWorkerProcessShutdownFailures"] as uint?;
            }
            set
            {
                ManagementObject["TotalWorkerProcessShutdownFailures"] = value;
            }
        }

        public uint? TotalWorkerProcessStartupFailures
        {
            get
            {
                return ManagementObject["TotalWorkerProcessStartupFailures"] as uint?;
            }
            set
            {
                ManagementObject["TotalWorkerProcessStartupFailures"] = value;
            }
        }

        /// <summary>
        /// Stores obj without checking it. A null obj is accepted here and fails only when a
        /// property is read or set.
        /// </summary>
        public Win32_PerfRawData_APPPOOLCountersProvider_APPPOOLWAS(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Win32_PerfRawData_APPPOOLCountersProvider_APPPOOLWAS> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_PerfRawData_APPPOOLCountersProvider_APPPOOLWAS>();
            // The default "." produces \\.\root\cimv2, the local machine. Other names are inserted
            // between the leading backslashes and the namespace.
            var managementScope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            // Connect runs first, so an unreachable host or refused access throws here and no list
            // is returned.
            managementScope.Connect();
            var queryStr = "select * from Win32_PerfRawData_APPPOOLCountersProvider_APPPOOLWAS";
            // Null and empty skip the where clause. Other text is appended verbatim, e.g. "Name =
            // '_Total'" gives "select * from Win32_PerfRawData_APPPOOLCountersProvider_APPPOOLWAS
            // where Name = '_Total'".
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }
            var objectQuery = new ObjectQuery(queryStr);
            using (var objectSearcher = new ManagementObjectSearcher(managementScope, objectQuery))
            {
                // The TimeSpan arguments are hours, minutes and seconds, so connectTimeout = 20
                // allows the search up to 20 minutes. It does not bound Connect.
                objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // Every result is wrapped before the collection and the searcher are disposed by
                // their using blocks. A query with no matches returns an empty list.
                using (var collection = objectSearcher.Get())
                {
                    foreach (ManagementObject obj in collection)
                    {
                        result.Add(new Win32_PerfRawData_APPPOOLCountersProvider_APPPOOLWAS(obj));
                    }
                }
            }
            return result;
        }
    }
}

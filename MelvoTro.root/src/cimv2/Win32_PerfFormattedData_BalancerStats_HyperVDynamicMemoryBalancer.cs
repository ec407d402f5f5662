/*
 * Exposes the WMI class Win32_PerfFormattedData_BalancerStats_HyperVDynamicMemoryBalancer as
 * typed, nullable properties over a wrapped ManagementObject. The static GetInstances first
 * connects to root\cimv2 on a local or named host, then queries every instance, optionally
 * narrowed by a caller-supplied WQL condition, and returns one wrapper per result. Property reads
 * and writes are forwarded by name to the wrapped object each time, so values are never cached in
 * the wrapper.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Management;
namespace MelvoTro.root.cimv2
{
    public class Win32_PerfFormattedData_BalancerStats_HyperVDynamicMemoryBalancer
    {
        /// <summary>
        /// Must be set before any property is read or written, because each accessor indexes it
        /// directly and a null reference throws.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// as uint? returns null when the property is null and also when its boxed type is anything
        /// but UInt32, for example a boxed UInt64.
        /// </summary>
        public uint? AvailableMemory
        {
            get { return ManagementObject["AvailableMemory"] as uint?; }
            // The setter only updates the local object; nothing in this class commits it with Put.
            set { ManagementObject["AvailableMemory"] = value; }
        }
        public uint? AveragePressure
        {
            get { return ManagementObject["AveragePressure"] as uint?; }
            set { ManagementObject["AveragePressure"] = value; }
        }
        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        public ulong? Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as ulong?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }
        public ulong? Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as ulong?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        public ulong? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as ulong?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        public ulong? Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as ulong?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }
        public ulong? Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as ulong?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        public ulong? Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }


        public Win32_PerfFormattedData_BalancerStats_HyperVDynamicMemoryBalancer(ManagementObject obj) { ManagementObject = obj; }

        public static IList<Win32_PerfFormattedData_BalancerStats_HyperVDynamicMemoryBalancer> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfFormattedData_BalancerStats_HyperVDynamicMemoryBalancer> results = new List<Win32_PerfFormattedData_BalancerStats_HyperVDynamicMemoryBalancer>();
            // computerName is inserted into the path as given; "." addresses the local machine.
            ManagementScope remoteManagementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting here makes an unreachable host or refused access throw before any query
            // text is built.
            remoteManagementScope.Connect();
            string queryString = "select * from Win32_PerfFormattedData_BalancerStats_HyperVDynamicMemoryBalancer";
            // The filter is raw WQL inserted after " where "; null or "" adds nothing, so all
            // instances are returned.
            if (!string.IsNullOrEmpty(filter))
                queryString += " where " + filter;

            ObjectQuery objectQuery = new ObjectQuery(queryString);

            using (ManagementObjectSearcher remoteManagementSearcher = new ManagementObjectSearcher(remoteManagementScope, objectQuery))
            {
                // connectTimeout is the minutes slot of TimeSpan(h, m, s): 20 becomes 00:20:00,
                // applied to the search operation.
                remoteManagementSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // The collection and the searcher are disposed as their using blocks end,
                // including when enumeration throws.
                using (ManagementObjectCollection remoteManagementObjects = remoteManagementSearcher.Get())
                {
                    foreach (ManagementObject remoteManagementObject in remoteManagementObjects)
                    {
                        results.Add(new Win32_PerfFormattedData_BalancerStats_HyperVDynamicMemoryBalancer(remoteManagementObject));
                    }
                }
            }
            return results;
        }

    }
}

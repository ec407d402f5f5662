/*
 * Retrieves instances of the WMI class Win32_PerfRawData_BalancerStats_HyperVDynamicMemoryVM and
 * exposes each through typed, nullable properties. GetInstances connects to root\cimv2 on the
 * requested machine, builds a select-all WQL query, adds an optional where condition, and wraps
 * every object the searcher returns. The properties forward reads and writes to the wrapped
 * ManagementObject by WMI property name, so the constructor or the ManagementObject setter must
 * provide a non-null object before use.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Management;
namespace MelvoTro.root.cimv2
{
    public class Win32_PerfRawData_BalancerStats_HyperVDynamicMemoryVM
    {
        /// <summary>
        /// All accessors index this object directly; when it is null every one of them throws
        /// NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// With as uint?, a missing value and a value boxed as a type other than UInt32 both come
        /// back as null, so callers cannot distinguish the two.
        /// </summary>
        public uint? AveragePressure
        {
            get { return ManagementObject["AveragePressure"] as uint?; }
            // Setting modifies only the wrapped object in memory; this class contains no Put call
            // to save it.
            set { ManagementObject["AveragePressure"] = value; }
        }
        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }
        public uint? CurrentPressure
        {
            get { return ManagementObject["CurrentPressure"] as uint?; }
            set { ManagementObject["CurrentPressure"] = value; }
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
        public uint? GuestVisiblePhysicalMemory
        {
            get { return ManagementObject["GuestVisiblePhysicalMemory"] as uint?; }
            set { ManagementObject["GuestVisiblePhysicalMemory"] = value; }
        }
        public uint? MaximumPressure
        {
            get { return ManagementObject["MaximumPressure"] as uint?; }
            set { ManagementObject["MaximumPressure"] = value; }
        }
        public uint? MinimumPressure
        {
            get { return ManagementObject["MinimumPressure"] as uint?; }
            set { ManagementObject["MinimumPressure"] = value; }
        }
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        public uint? PhysicalMemory
        {
            get { return ManagementObject["PhysicalMemory"] as uint?; }
            set { ManagementObject["PhysicalMemory"] = value; }
        }
        public uint? SmartPagingWorkingSetSize
        {
            get { return ManagementObject["SmartPagingWorkingSetSize"] as uint?; }
            set { ManagementObject["SmartPagingWorkingSetSize"] = value; }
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


        /// <summary>
        /// Keeps the given reference without validation; a null argument fails only when a property
        /// is first accessed.
        /// </summary>
        public Win32_PerfRawData_BalancerStats_HyperVDynamicMemoryVM(ManagementObject obj) { ManagementObject = obj; }

        public static IList<Win32_PerfRawData_BalancerStats_HyperVDynamicMemoryVM> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfRawData_BalancerStats_HyperVDynamicMemoryVM> results = new List<Win32_PerfRawData_BalancerStats_HyperVDynamicMemoryVM>();
            // computerName goes into the path unchanged; the default "." gives \\.\root\cimv2 on
            // the local machine.
            ManagementScope remoteManagementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting before building the query makes unreachable hosts or denied access throw
            // at this call.
            remoteManagementScope.Connect();
            string queryString = "select * from Win32_PerfRawData_BalancerStats_HyperVDynamicMemoryVM";
            // No where clause is added for null or ""; otherwise the text follows " where "
            // unchanged, so "Name = 'A'" gives "select * from ... where Name = 'A'".
            if (!string.IsNullOrEmpty(filter))
                queryString += " where " + filter;

            ObjectQuery objectQuery = new ObjectQuery(queryString);

            ManagementObjectSearcher remoteManagementSearcher = new ManagementObjectSearcher(remoteManagementScope, objectQuery);
            // connectTimeout is the minutes argument of TimeSpan(hours, minutes, seconds); 20
            // becomes 00:20:00 and bounds the search, not the earlier Connect.
            remoteManagementSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // Each returned object is wrapped by reference in enumeration order.
            foreach (ManagementObject remoteManagementObject in remoteManagementSearcher.Get())
            {
                results.Add(new Win32_PerfRawData_BalancerStats_HyperVDynamicMemoryVM(remoteManagementObject));
            }
            // An empty list, never null, comes back when no instance matches the query.
            return results;
        }

    }
}

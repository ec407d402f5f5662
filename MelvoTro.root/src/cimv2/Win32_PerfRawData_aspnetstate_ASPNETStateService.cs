/*
 * Presents instances of the WMI class Win32_PerfRawData_aspnetstate_ASPNETStateService as typed
 * objects. The static GetInstances connects to root\cimv2 on a local or remote machine, selects
 * every instance with an optional WQL condition, and wraps each returned ManagementObject. Each
 * property reads or writes its named WMI property on the wrapped object at the moment it is used,
 * so the wrapper stores nothing but that reference.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Management;
namespace MelvoTro.root.cimv2
{
    public class Win32_PerfRawData_aspnetstate_ASPNETStateService
    {
        /// <summary>
        /// Each property below depends on this being non-null; a null reference makes any of them
        /// throw.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            // Only the local object changes; no call in this class sends the value back with Put.
            set { ManagementObject["Caption"] = value; }
        }
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        /// <summary>
        /// ulong? obtained with as is null when no value is present and when the value is boxed as
        /// anything but UInt64.
        /// </summary>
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
        /// <summary>
        /// The uint? counters follow the same rule: a value of any type other than UInt32 reads as
        /// null.
        /// </summary>
        public uint? StateServerSessionsAbandoned
        {
            get { return ManagementObject["StateServerSessionsAbandoned"] as uint?; }
            set { ManagementObject["StateServerSessionsAbandoned"] = value; }
        }
        public uint? StateServerSessionsActive
        {
            get { return ManagementObject["StateServerSessionsActive"] as uint?; }
            set { ManagementObject["StateServerSessionsActive"] = value; }
        }
        public uint? StateServerSessionsTimedOut
        {
            get { return ManagementObject["StateServerSessionsTimedOut"] as uint?; }
            set { ManagementObject["StateServerSessionsTimedOut"] = value; }
        }
        public uint? StateServerSessionsTotal
        {
            get { return ManagementObject["StateServerSessionsTotal"] as uint?; }
            set { ManagementObject["StateServerSessionsTotal"] = value; }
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
        /// The reference is stored unchecked; null is accepted here and fails at the first property
        /// access.
        /// </summary>
        public Win32_PerfRawData_aspnetstate_ASPNETStateService(ManagementObject obj) { ManagementObject = obj; }

        public static IList<Win32_PerfRawData_aspnetstate_ASPNETStateService> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfRawData_aspnetstate_ASPNETStateService> results = new List<Win32_PerfRawData_aspnetstate_ASPNETStateService>();
            // The default "." resolves to \\.\root\cimv2 on the local machine; a host name such as
            // SRV1 gives \\SRV1\root\cimv2.
            ManagementScope remoteManagementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting here makes connection and permission failures throw before the query is
            // built.
            remoteManagementScope.Connect();
            string queryString = "select * from Win32_PerfRawData_aspnetstate_ASPNETStateService";
            // The filter is raw WQL appended after " where "; null and "" both return every
            // instance.
            if (!string.IsNullOrEmpty(filter))
                queryString += " where " + filter;

            ObjectQuery objectQuery = new ObjectQuery(queryString);

            using (ManagementObjectSearcher remoteManagementSearcher = new ManagementObjectSearcher(remoteManagementScope, objectQuery))
            {
                // TimeSpan(0, connectTimeout, 0) counts minutes, so the default 20 sets a
                // 20-minute limit on the search.
                remoteManagementSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // The searcher and the collection are disposed as their using blocks end, even on
                // an exception.
                using (ManagementObjectCollection remoteManagementObjects = remoteManagementSearcher.Get())
                {
                    foreach (ManagementObject remoteManagementObject in remoteManagementObjects)
                    {
                        results.Add(new Win32_PerfRawData_aspnetstate_ASPNETStateService(remoteManagementObject));
                    }
                }
            }
            // The list holds one wrapper per matching instance and is empty, not null, when
            // nothing matches.
            return results;
        }

    }
}

/*
 * Wraps one WMI object of the formatted Offline Files performance class so its counters read as
 * typed properties, and fetches all such objects from a machine. GetInstances connects to
 * root\cimv2, selects the class with an optional where clause, and wraps each result. Every
 * property then reads or writes the wrapped ManagementObject by property name, so that object must
 * be set before any property is used.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_PerfFormattedData_OfflineFiles_OfflineFiles
    {
        /// <summary>
        /// All properties below share this backing object. It is public and settable, so replacing
        /// it changes what every property reads. If it is left null, each accessor throws
        /// NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// The as cast gives null instead of throwing when the WMI value is null or is boxed as any
        /// type other than ulong, such as a boxed uint. The setter changes only this in-memory
        /// object, and nothing here calls Put.
        /// </summary>
        public ulong? BytesReceived { get => (ManagementObject["BytesReceived"]) as ulong?; set => ManagementObject["BytesReceived"] = value; }
        public ulong? BytesReceivedPersec { get => (ManagementObject["BytesReceivedPersec"]) as ulong?; set => ManagementObject["BytesReceivedPersec"] = value; }
        public ulong? BytesTransmitted { get => (ManagementObject["BytesTransmitted"]) as ulong?; set => ManagementObject["BytesTransmitted"] = value; }
        public ulong? BytesTransmittedPersec { get => (ManagementObject["BytesTransmittedPersec"]) as ulong?; set => ManagementObject["BytesTransmittedPersec"] = value; }
        public string Caption { get => (ManagementObject["Caption"]) as string; set => ManagementObject["Caption"] = value; }
        public string Description { get => (ManagementObject["Description"]) as string; set => ManagementObject["Description"] = value; }
        public ulong? Frequency_Object { get => (ManagementObject["Frequency_Object"]) as ulong?; set => ManagementObject["Frequency_Object"] = value; }
        public ulong? Frequency_PerfTime { get => (ManagementObject["Frequency_PerfTime"]) as ulong?; set => ManagementObject["Frequency_PerfTime"] = value; }
        public ulong? Frequency_Sys100NS { get => (ManagementObject["Frequency_Sys100NS"]) as ulong?; set => ManagementObject["Frequency_Sys100NS"] = value; }
        public string Name { get => (ManagementObject["Name"]) as string; set => ManagementObject["Name"] = value; }
        public ulong? Timestamp_Object { get => (ManagementObject["Timestamp_Object"]) as ulong?; set => ManagementObject["Timestamp_Object"] = value; }
        public ulong? Timestamp_PerfTime { get => (ManagementObject["Timestamp_PerfTime"]) as ulong?; set => ManagementObject["Timestamp_PerfTime"] = value; }
        public ulong? Timestamp_Sys100NS { get => (ManagementObject["Timestamp_Sys100NS"]) as ulong?; set => ManagementObject["Timestamp_Sys100NS"] = value; }

        public Win32_PerfFormattedData_OfflineFiles_OfflineFiles(ManagementObject obj) => ManagementObject = obj;

        public static IList<Win32_PerfFormattedData_OfflineFiles_OfflineFiles> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<Win32_PerfFormattedData_OfflineFiles_OfflineFiles> instances = new System.Collections.Generic.List<Win32_PerfFormattedData_OfflineFiles_OfflineFiles>();
            // The default "." turns this path into \\.\root\cimv2, the local machine.
            ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            var query = "select * from Win32_PerfFormattedData_OfflineFiles_OfflineFiles";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended as-is, so "Name = 'x'" yields select * from
                // Win32_PerfFormattedData_OfflineFiles_OfflineFiles where Name = 'x'.
                query += @" where " + filter;
            }

            ObjectQuery ObjectQuery = new ObjectQuery(query);

            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(managementScope, ObjectQuery))
            {
                // TimeSpan(hours, minutes, seconds) takes connectTimeout as minutes. The default
                // 20 gives a 20-minute limit on the search, not on Connect.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject managementObject in results)
                    {
                        instances.Add(new Win32_PerfFormattedData_OfflineFiles_OfflineFiles(managementObject));
                    }
                }
            }
            // A query with no matches returns an empty list, not null.
            return instances;
        }
    }
}

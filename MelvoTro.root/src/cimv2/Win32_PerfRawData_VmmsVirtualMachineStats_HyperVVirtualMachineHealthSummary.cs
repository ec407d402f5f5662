/*
 * Wraps one instance of the raw performance class named in the query. Caption, Description, Name,
 * HealthCritical, HealthOk and the Timestamp and Frequency pairs are each read or written by name
 * on the held ManagementObject. GetInstances queries root\cimv2 on a machine, optionally narrowed
 * by a WQL condition, and wraps every result.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// Like the formatted wrapper, the constructor accepts any ManagementObject without checking
    /// which class it came from.
    /// </summary>
    public class Win32_PerfRawData_VmmsVirtualMachineStats_HyperVVirtualMachineHealthSummary
    {
        public ManagementObject ManagementObject { get; set; }
        
        public string Caption
        {
            get => ManagementObject["Caption"] as string;
            set => ManagementObject["Caption"] = value;
        }
        
        public string Description
        {
            get => ManagementObject["Description"] as string;
            set => ManagementObject["Description"] = value;
        }
        
        /// <summary>
        /// Because this is raw data, values arrive uncalculated, and the Timestamp and Frequency
        /// pairs place samples in time. For example, two Timestamp_PerfTime readings 20,000,000
        /// apart with a Frequency_PerfTime of 10,000,000 were taken 2 seconds apart.
        /// </summary>
        public ulong? Frequency_Object
        {
            get => ManagementObject["Frequency_Object"] as ulong?;
            set => ManagementObject["Frequency_Object"] = value;
        }
        
        public ulong? Frequency_PerfTime
        {
            get => ManagementObject["Frequency_PerfTime"] as ulong?;
            set => ManagementObject["Frequency_PerfTime"] = value;
        }
        
        public ulong? Frequency_Sys100NS
        {
            get => ManagementObject["Frequency_Sys100NS"] as ulong?;
            set => ManagementObject["Frequency_Sys100NS"] = value;
        }
        
        /// <summary>
        /// The as-cast gives null when the value is missing or is boxed as a type other than uint.
        /// </summary>
        public uint? HealthCritical
        {
            get => ManagementObject["HealthCritical"] as uint?;
            set => ManagementObject["HealthCritical"] = value;
        }
        
        public uint? HealthOk
        {
            get => ManagementObject["HealthOk"] as uint?;
            set => ManagementObject["HealthOk"] = value;
        }
        
        public string Name
        {
            get => ManagementObject["Name"] as string;
            set => ManagementObject["Name"] = value;
        }
        
        public ulong? Timestamp_Object
        {
            get => ManagementObject["Timestamp_Object"] as ulong?;
            set => ManagementObject["Timestamp_Object"] = value;
        }
        
        public ulong? Timestamp_PerfTime
        {
            get => ManagementObject["Timestamp_PerfTime"] as ulong?;
            set => ManagementObject["Timestamp_PerfTime"] = value;
        }
        
        public ulong? Timestamp_Sys100NS
        {
            get => ManagementObject["Timestamp_Sys100NS"] as ulong?;
            set => ManagementObject["Timestamp_Sys100NS"] = value;
        }
        
        /// <summary>
        /// Keeps the passed reference as is, so the wrapper and the caller share the object.
        /// </summary>
        public Win32_PerfRawData_VmmsVirtualMachineStats_HyperVVirtualMachineHealthSummary(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Builds the scope path and the where clause the same way as above. '.' means the local
        /// machine, a null or empty filter adds no condition, and a non-empty filter is appended
        /// verbatim after " where ".
        /// </summary>
        public static IList<Win32_PerfRawData_VmmsVirtualMachineStats_HyperVVirtualMachineHealthSummary> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Win32_PerfRawData_VmmsVirtualMachineStats_HyperVVirtualMachineHealthSummary>();
            
            var ms = new ManagementScope($@"\\{computerName}\root\cimv2");
            ms.Connect();
            
            string queryText = "select * from Win32_PerfRawData_VmmsVirtualMachineStats_HyperVVirtualMachineHealthSummary";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText += $" where {filter}";
            }
            
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(ms, query);
            // The timeout counts minutes, so the default of 20 means 20 minutes for the query.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            var queryInstances = searcher.Get();
            
            // Each returned object is wrapped in the order the collection yields it, and an empty
            // result gives an empty list.
            foreach (ManagementObject queryInstance in queryInstances)
            {
                instances.Add(new Win32_PerfRawData_VmmsVirtualMachineStats_HyperVVirtualMachineHealthSummary(queryInstance));
            }
            
            return instances;
        }
    }
}

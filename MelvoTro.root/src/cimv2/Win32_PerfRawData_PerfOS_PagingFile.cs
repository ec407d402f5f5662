/*
 * Wraps one WMI instance of the raw paging-file performance class and fetches such instances from
 * root\cimv2 on a given machine. Its properties match those of the formatted paging-file class and
 * add PercentUsage_Base and PercentUsagePeak_Base, all read by name from the wrapped
 * ManagementObject and cast to nullable types. GetInstances connects, builds a WQL select with an
 * optional condition, and wraps each result through the constructor.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    
    // Retrieves detailed data from performance objects and counters that measure the performance of the Microsoft Windows paging file. The operating system uses the paging file to store pages of memory used in processes that are not written to by other processes. When you have excessive paging, paging file size does not matter much. Contributing factors to excessive paging are a system running out of memory and applications leaking memory, causing the system to run out of memory.
    public class Win32_PerfRawData_PerfOS_PagingFile
    {
        
        /// <summary>
        /// Backs every property; each get reads it afresh, and a null here makes every property
        /// access throw NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        public string Caption
        {
            get
            {
                return (ManagementObject["Caption"] as string);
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
                return (ManagementObject["Description"] as string);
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
                return (ManagementObject["Frequency_Object"] as ulong?);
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
                return (ManagementObject["Frequency_PerfTime"] as ulong?);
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
                return (ManagementObject["Frequency_Sys100NS"] as ulong?);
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
                return (ManagementObject["Name"] as string);
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }
        
        public uint? PercentUsage
        {
            get
            {
                // The raw value is returned without division by PercentUsage_Base or any other
                // arithmetic; a caller wanting a ratio must read both values from the same
                // instance.
                return (ManagementObject["PercentUsage"] as uint?);
            }
            set
            {
                ManagementObject["PercentUsage"] = value;
            }
        }
        
        public uint? PercentUsage_Base
        {
            get
            {
                // Read as uint? like PercentUsage; a value boxed as any other type yields null,
                // which looks the same as a missing value.
                return (ManagementObject["PercentUsage_Base"] as uint?);
            }
            set
            {
                ManagementObject["PercentUsage_Base"] = value;
            }
        }
        
        public uint? PercentUsagePeak
        {
            get
            {
                return (ManagementObject["PercentUsagePeak"] as uint?);
            }
            set
            {
                ManagementObject["PercentUsagePeak"] = value;
            }
        }
        
        public uint? PercentUsagePeak_Base
        {
            get
            {
                // Like PercentUsage_Base, this pairs with the peak value and is returned as read.
                return (ManagementObject["PercentUsagePeak_Base"] as uint?);
            }
            set
            {
                ManagementObject["PercentUsagePeak_Base"] = value;
            }
        }
        
        public ulong? Timestamp_Object
        {
            get
            {
                return (ManagementObject["Timestamp_Object"] as ulong?);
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
                return (ManagementObject["Timestamp_PerfTime"] as ulong?);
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
                return (ManagementObject["Timestamp_Sys100NS"] as ulong?);
            }
            set
            {
                // A setter changes only the local ManagementObject; nothing in this class writes
                // it back to WMI.
                ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }
        
        /// <summary>
        /// Stores obj without a null check; GetInstances calls this once for each query result.
        /// </summary>
        public Win32_PerfRawData_PerfOS_PagingFile(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns a list of this object based on the specified filters.
        /// </summary>
        public static IList<Win32_PerfRawData_PerfOS_PagingFile> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfRawData_PerfOS_PagingFile> results = new List<Win32_PerfRawData_PerfOS_PagingFile>();

            // "." selects the local machine; any other computerName is inserted between the
            // leading backslashes and \root\cimv2.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // A connection failure throws here, before the query is built, so the caller gets an
            // exception and not an empty list.
            scope.Connect();
            string filterstring = "select * from Win32_PerfRawData_PerfOS_PagingFile";

            if (!string.IsNullOrEmpty(filter))
            {
                // The condition is appended as raw WQL: "Name = 'x'" gives "select * from
                // Win32_PerfRawData_PerfOS_PagingFile where Name = 'x'". A null or empty filter
                // adds no where clause.
                filterstring += " where " + filter;
            }


            var query = new ObjectQuery(filterstring);
            var searcher = new ManagementObjectSearcher(scope,query);
            // The TimeSpan sets connectTimeout as minutes, so the default 20 is twenty minutes,
            // applied to the search after the connection already exists.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Matches are wrapped in the order the searcher returns them. No results leave the
            // list empty.
            foreach (ManagementObject obj in searcher.Get())
            {
                results.Add(new Win32_PerfRawData_PerfOS_PagingFile(obj));
            }

            return results;
        }
    }
}

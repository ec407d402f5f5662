/*
 * Returns typed access to the instances of the WMI class in the query below, one wrapper per
 * ManagementObject. Each property getter pulls the same-named value from that object with an as
 * cast, so absent or mismatched values read as null. Each setter writes into the object in memory
 * only. GetInstances must connect to root\cimv2 before it can search. It then enumerates the
 * results into a list that outlives the disposed searcher.
 */
using System;
using System.Collections.Generic;
using System.Management;

// ReSharper disable once CheckNamespace
namespace MelvoTro.root.cimv2
{
    public class Win32_PerfFormattedData_MicrosoftWindowsBitLockerDriverCountersProvider_BitLocker
    {
        /// <summary>
        /// The shared source of every property; replacing it redirects all reads and writes at
        /// once.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        #region Properties
        
		        
        public string Caption
        {
            get => ManagementObject[@"Caption"] as string;
        	set => ManagementObject[@"Caption"] = value;
        }
        
        		        
        public string Description
        {
            get => ManagementObject[@"Description"] as string;
        	set => ManagementObject[@"Description"] = value;
        }
        
        public ulong? Frequency_Object
        {
            get => ManagementObject[@"Frequency_Object"] as ulong?;
        	set => ManagementObject[@"Frequency_Object"] = value;
        }
        
        public ulong? Frequency_PerfTime
        {
            get => ManagementObject[@"Frequency_PerfTime"] as ulong?;
        	set => ManagementObject[@"Frequency_PerfTime"] = value;
        }
        
        public ulong? Frequency_Sys100NS
        {
            get => ManagementObject[@"Frequency_Sys100NS"] as ulong?;
        	set => ManagementObject[@"Frequency_Sys100NS"] = value;
        }
        
        public uint? MaxReadSplitSize
        {
            // The four split sizes are uint?; a value boxed as another integer type comes back
            // null, not converted.
            get => ManagementObject[@"MaxReadSplitSize"] as uint?;
        	set => ManagementObject[@"MaxReadSplitSize"] = value;
        }
        
        public uint? MaxWriteSplitSize
        {
            get => ManagementObject[@"MaxWriteSplitSize"] as uint?;
        	set => ManagementObject[@"MaxWriteSplitSize"] = value;
        }
        
        public uint? MinReadSplitSize
        {
            get => ManagementObject[@"MinReadSplitSize"] as uint?;
        	set => ManagementObject[@"MinReadSplitSize"] = value;
        }
        
        public uint? MinWriteSplitSize
        {
            get => ManagementObject[@"MinWriteSplitSize"] as uint?;
        	set => ManagementObject[@"MinWriteSplitSize"] = value;
        }
        
        		        
        public string Name
        {
            get => ManagementObject[@"Name"] as string;
        	set => ManagementObject[@"Name"] = value;
        }
        
        public ulong? ReadRequestsPersec
        {
            // The per-second values use ulong?, so reading them with a uint? cast would always
            // give null.
            get => ManagementObject[@"ReadRequestsPersec"] as ulong?;
        	set => ManagementObject[@"ReadRequestsPersec"] = value;
        }
        
        public ulong? ReadSubrequestsPersec
        {
            get => ManagementObject[@"ReadSubrequestsPersec"] as ulong?;
        	set => ManagementObject[@"ReadSubrequestsPersec"] = value;
        }
        
        public ulong? Timestamp_Object
        {
            // Timestamp and frequency values are passed through unchanged; no property here
            // combines them.
            get => ManagementObject[@"Timestamp_Object"] as ulong?;
        	set => ManagementObject[@"Timestamp_Object"] = value;
        }
        
        public ulong? Timestamp_PerfTime
        {
            get => ManagementObject[@"Timestamp_PerfTime"] as ulong?;
        	set => ManagementObject[@"Timestamp_PerfTime"] = value;
        }
        
        public ulong? Timestamp_Sys100NS
        {
            get => ManagementObject[@"Timestamp_Sys100NS"] as ulong?;
        	set => ManagementObject[@"Timestamp_Sys100NS"] = value;
        }
        
        public ulong? WriteRequestsPersec
        {
            get => ManagementObject[@"WriteRequestsPersec"] as ulong?;
        	set => ManagementObject[@"WriteRequestsPersec"] = value;
        }
        
        public ulong? WriteSubrequestsPersec
        {
            get => ManagementObject[@"WriteSubrequestsPersec"] as ulong?;
        	set => ManagementObject[@"WriteSubrequestsPersec"] = value;
        }
        #endregion Properties

        /// <summary>
        /// A wrapper can be built around any ManagementObject, not only those from GetInstances.
        /// </summary>
        public Win32_PerfFormattedData_MicrosoftWindowsBitLockerDriverCountersProvider_BitLocker(ManagementObject obj) => this.ManagementObject = obj;

	    public static IList<Win32_PerfFormattedData_MicrosoftWindowsBitLockerDriverCountersProvider_BitLocker> GetInstances(
	        string computerName = ".", string filter = "", int connectTimeout = 20)
	    {
	        var configs = new List<Win32_PerfFormattedData_MicrosoftWindowsBitLockerDriverCountersProvider_BitLocker>();
	        
	        // The default "." targets the local machine: \\.\root\cimv2.
	        var namespaceScope = new ManagementScope($@"\\{computerName}\root\cimv2");
	        // Connect throws on an unreachable machine or namespace, so no query is attempted in
	        // that case.
	        namespaceScope.Connect();
            
	        var query = $@"select * from Win32_PerfFormattedData_MicrosoftWindowsBitLockerDriverCountersProvider_BitLocker";
		    
	        // Only a non-empty filter adds the where keyword; "" and null both leave the select
	        // unrestricted.
	        if (!string.IsNullOrEmpty(filter))
	        {
	            query += $" where {filter}";
	        }
	        
	        var objectSearch = new ObjectQuery(query);
	        // TimeSpan(0, connectTimeout, 0) is read as hours, minutes and seconds, so
	        // connectTimeout is in minutes.
	        using (var objectSearcher = new ManagementObjectSearcher(namespaceScope, objectSearch)
	        {
	            Options =
	            {
	                Timeout = new TimeSpan(0, connectTimeout, 0)
	            }
	        })
	        using (var results = objectSearcher.Get())
	        foreach (ManagementObject managementObject in results)
	        {
	            // Without braces the foreach is the body of the inner using, so the result
	            // collection stays open for the whole loop, just as in the braced form.
	            configs.Add(new Win32_PerfFormattedData_MicrosoftWindowsBitLockerDriverCountersProvider_BitLocker(managementObject));
	        }

	        // The list may be empty; it is never null.
	        return configs;
        }
    }
    
}

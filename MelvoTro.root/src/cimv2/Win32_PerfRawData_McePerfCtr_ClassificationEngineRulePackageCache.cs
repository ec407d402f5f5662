/*
 * Wraps one raw WMI instance of the class in the query below, reading and writing each counter by
 * name on the held ManagementObject. Each average value comes with a separate _Base property, and
 * neither is combined here. Cache counts are read as ulong? and the averages as uint?.
 * GetInstances connects to root\cimv2 on a machine, issues a select-all query with an optional
 * where clause, and returns every match wrapped in a new instance.
 */
using System;
using System.Collections.Generic;
using System.Management;

// ReSharper disable once CheckNamespace
namespace MelvoTro.root.cimv2
{
    public class Win32_PerfRawData_McePerfCtr_ClassificationEngineRulePackageCache
    {
        /// <summary>
        /// Replacing this object after construction changes what every property reads and writes.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        #region Properties
        
		        
        public uint? AverageTimetoLoadRules
        {
            // as uint? returns null for a missing value and for one boxed under another integer
            // type.
            get => ManagementObject[@"AverageTimetoLoadRules"] as uint?;
        	set => ManagementObject[@"AverageTimetoLoadRules"] = value;
        }
        
        /// <summary>
        /// The _Base value is a separate property; its getter and setter do not touch the average
        /// above.
        /// </summary>
        public uint? AverageTimetoLoadRules_Base
        {
            get => ManagementObject[@"AverageTimetoLoadRules_Base"] as uint?;
        	set => ManagementObject[@"AverageTimetoLoadRules_Base"] = value;
        }
        
        public uint? AverageTimetoRetrieveRules
        {
            get => ManagementObject[@"AverageTimetoRetrieveRules"] as uint?;
        	set => ManagementObject[@"AverageTimetoRetrieveRules"] = value;
        }
        
        public uint? AverageTimetoRetrieveRules_Base
        {
            get => ManagementObject[@"AverageTimetoRetrieveRules_Base"] as uint?;
        	set => ManagementObject[@"AverageTimetoRetrieveRules_Base"] = value;
        }
        
        		        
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
        
        public ulong? ForcedRulePackageRetrievals
        {
            // Counts are read as ulong?; a value stored as uint would read as null because as does
            // not convert.
            get => ManagementObject[@"ForcedRulePackageRetrievals"] as ulong?;
        	set => ManagementObject[@"ForcedRulePackageRetrievals"] = value;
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
        
        		        
        public string Name
        {
            get => ManagementObject[@"Name"] as string;
        	set => ManagementObject[@"Name"] = value;
        }
        
        public ulong? RecoverableCacheMisses
        {
            get => ManagementObject[@"RecoverableCacheMisses"] as ulong?;
        	// Assigning null writes null into the object's property; it does not remove the
        	// property.
        	set => ManagementObject[@"RecoverableCacheMisses"] = value;
        }
        
        public ulong? RulePackageCountEvictions
        {
            get => ManagementObject[@"RulePackageCountEvictions"] as ulong?;
        	set => ManagementObject[@"RulePackageCountEvictions"] = value;
        }
        
        public ulong? RulePackageMemoryEvictions
        {
            get => ManagementObject[@"RulePackageMemoryEvictions"] as ulong?;
        	set => ManagementObject[@"RulePackageMemoryEvictions"] = value;
        }
        
        public ulong? SuccessfulCacheHits
        {
            get => ManagementObject[@"SuccessfulCacheHits"] as ulong?;
        	set => ManagementObject[@"SuccessfulCacheHits"] = value;
        }
        
        public ulong? Timestamp_Object
        {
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
        
        /// <summary>
        /// Like every setter here, this changes only the in-memory object.
        /// </summary>
        public ulong? UnrecoverableCacheMisses
        {
            get => ManagementObject[@"UnrecoverableCacheMisses"] as ulong?;
        	set => ManagementObject[@"UnrecoverableCacheMisses"] = value;
        }
        #endregion Properties

        /// <summary>
        /// Stores obj as given; nothing is queried or checked at construction.
        /// </summary>
        public Win32_PerfRawData_McePerfCtr_ClassificationEngineRulePackageCache(ManagementObject obj) => this.ManagementObject = obj;

	    public static IList<Win32_PerfRawData_McePerfCtr_ClassificationEngineRulePackageCache> GetInstances(
	        string computerName = ".", string filter = "", int connectTimeout = 20)
	    {
	        var configs = new List<Win32_PerfRawData_McePerfCtr_ClassificationEngineRulePackageCache>();
	        
	        // computerName is placed into the path unchanged: "." gives \\.\root\cimv2, while
	        // "host1" gives \\host1\root\cimv2.
	        var namespaceScope = new ManagementScope($@"\\{computerName}\root\cimv2");
	        // Connecting before the query means connection errors surface here, not inside the
	        // search.
	        namespaceScope.Connect();
            
	        var query = $@"select * from Win32_PerfRawData_McePerfCtr_ClassificationEngineRulePackageCache";
		    
	        // The filter text is appended after where as given, so it must be valid WQL or
	        // fetching results throws.
	        if (!string.IsNullOrEmpty(filter))
	        {
	            query += $" where {filter}";
	        }
	        
	        var objectSearch = new ObjectQuery(query);
	        // new TimeSpan(0, connectTimeout, 0) sets minutes: the default 20 means a 20-minute
	        // limit on the search.
	        using (var objectSearcher = new ManagementObjectSearcher(namespaceScope, objectSearch)
	        {
	            Options =
	            {
	                Timeout = new TimeSpan(0, connectTimeout, 0)
	            }
	        })
	        using (var results = objectSearcher.Get())
	        {
	            // foreach casts each result to ManagementObject so it can be handed to the
	            // constructor.
	            foreach (ManagementObject managementObject in results)
	            {
	                configs.Add(new Win32_PerfRawData_McePerfCtr_ClassificationEngineRulePackageCache(managementObject));
	            }
	        }

	        // The list holds one wrapper per returned object and is empty when nothing matched.
	        return configs;
        }
    }
    
}

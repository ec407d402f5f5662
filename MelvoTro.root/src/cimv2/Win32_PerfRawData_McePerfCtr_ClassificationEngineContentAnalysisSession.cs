/*
 * Gives typed access to one raw WMI instance of the class in the query below through its held
 * ManagementObject, including a _Base value beside each average value. GetInstances connects to
 * root\cimv2 on the named machine and queries every instance, optionally restricted by a where
 * clause. It wraps each result in this type. Properties do no arithmetic, so any pairing of a
 * value with its _Base counterpart is left to the caller.
 */
using System;
using System.Collections.Generic;
using System.Management;

// ReSharper disable once CheckNamespace
namespace MelvoTro.root.cimv2
{
    public class Win32_PerfRawData_McePerfCtr_ClassificationEngineContentAnalysisSession
    {
        /// <summary>
        /// All getters and setters go through this object; a null here makes each of them throw
        /// NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        #region Properties
        
		        
        public uint? AverageTimetoClassifyAllRules
        {
            // The average and its _Base are read separately, so one can be null while the other
            // holds a number.
            get => ManagementObject[@"AverageTimetoClassifyAllRules"] as uint?;
        	set => ManagementObject[@"AverageTimetoClassifyAllRules"] = value;
        }
        
        /// <summary>
        /// Same uint? cast as the value above; a mismatched boxed type reads as null rather than
        /// throwing.
        /// </summary>
        public uint? AverageTimetoClassifyAllRules_Base
        {
            get => ManagementObject[@"AverageTimetoClassifyAllRules_Base"] as uint?;
        	set => ManagementObject[@"AverageTimetoClassifyAllRules_Base"] = value;
        }
        
        public uint? AverageTimetoClassifyOOBRules
        {
            get => ManagementObject[@"AverageTimetoClassifyOOBRules"] as uint?;
        	set => ManagementObject[@"AverageTimetoClassifyOOBRules"] = value;
        }
        
        public uint? AverageTimetoClassifyOOBRules_Base
        {
            get => ManagementObject[@"AverageTimetoClassifyOOBRules_Base"] as uint?;
        	set => ManagementObject[@"AverageTimetoClassifyOOBRules_Base"] = value;
        }
        
        public uint? AverageTimetoRetrieveData
        {
            get => ManagementObject[@"AverageTimetoRetrieveData"] as uint?;
        	// Setting a value changes only the local ManagementObject; it is not written back to
        	// WMI by this class.
        	set => ManagementObject[@"AverageTimetoRetrieveData"] = value;
        }
        
        public uint? AverageTimetoRetrieveData_Base
        {
            get => ManagementObject[@"AverageTimetoRetrieveData_Base"] as uint?;
        	set => ManagementObject[@"AverageTimetoRetrieveData_Base"] = value;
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
        
        public ulong? Frequency_Object
        {
            // Frequency and timestamp properties are ulong? and are returned exactly as stored.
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
        #endregion Properties

        /// <summary>
        /// Stores obj unchecked; a null value surfaces only at the first property read.
        /// </summary>
        public Win32_PerfRawData_McePerfCtr_ClassificationEngineContentAnalysisSession(ManagementObject obj) => this.ManagementObject = obj;

	    public static IList<Win32_PerfRawData_McePerfCtr_ClassificationEngineContentAnalysisSession> GetInstances(
	        string computerName = ".", string filter = "", int connectTimeout = 20)
	    {
	        var configs = new List<Win32_PerfRawData_McePerfCtr_ClassificationEngineContentAnalysisSession>();
	        
	        // computerName "." resolves to \\.\root\cimv2 on the local machine; any other name is
	        // inserted verbatim.
	        var namespaceScope = new ManagementScope($@"\\{computerName}\root\cimv2");
	        // Connect must succeed before the searcher can use the scope; failures throw here.
	        namespaceScope.Connect();
            
	        var query = $@"select * from Win32_PerfRawData_McePerfCtr_ClassificationEngineContentAnalysisSession";
		    
	        // A filter such as "Name = 'x'" turns the query into "select * from ... where Name =
	        // 'x'"; empty or null adds nothing.
	        if (!string.IsNullOrEmpty(filter))
	        {
	            query += $" where {filter}";
	        }
	        
	        var objectSearch = new ObjectQuery(query);
	        // The searcher timeout is connectTimeout minutes, twenty by default; it does not limit
	        // the Connect call made earlier.
	        using (var objectSearcher = new ManagementObjectSearcher(namespaceScope, objectSearch)
	        {
	            Options =
	            {
	                Timeout = new TimeSpan(0, connectTimeout, 0)
	            }
	        })
	        using (var results = objectSearcher.Get())
	        {
	            // Each enumerated item is cast to ManagementObject before wrapping.
	            foreach (ManagementObject managementObject in results)
	            {
	                configs.Add(new Win32_PerfRawData_McePerfCtr_ClassificationEngineContentAnalysisSession(managementObject));
	            }
	        }

	        // Wrappers keep their objects after the searcher and result collection are disposed.
	        return configs;
        }
    }
    
}

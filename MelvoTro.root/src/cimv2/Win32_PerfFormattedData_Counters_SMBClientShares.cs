/*
 * Wraps one WMI instance of the formatted SMB client share counter class from root\cimv2 and
 * exposes its counters as typed nullable properties. Each property forwards to the
 * ManagementObject indexer under its WMI property name, so the wrapper holds no state beyond that
 * reference. GetInstances connects to a chosen machine, issues a select with an optional
 * caller-supplied where clause, and returns one wrapper per returned object. Wrappers created
 * directly through the constructor need a non-null object before any property is read or set.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Management;
    
    
    // Functions related to the class
    public class Win32_PerfFormattedData_Counters_SMBClientShares
    {
        /// <summary>
        /// Every accessor shares this reference, so replacing it points all properties at a
        /// different WMI object. A null value makes each property access throw
        /// NullReferenceException.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Byte counts and queue lengths are typed ulong here, while the timing and per-second
        /// request counters are uint. The as-cast must match the boxed type exactly, so a value
        /// boxed as another integer type reads as null rather than being converted.
        /// </summary>
        public System.Nullable<ulong> AvgBytesPerRead
        {
            get
            {
                return ManagementObject["AvgBytesPerRead"] as System.Nullable<ulong>;
            }
            set
            {
                // This changes only the wrapped object's in-memory value. Nothing in this class
                // writes it back to WMI.
                ManagementObject["AvgBytesPerRead"] = value;
            }
        }
        
        public System.Nullable<ulong> AvgBytesPerWrite
        {
            get
            {
                return ManagementObject["AvgBytesPerWrite"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["AvgBytesPerWrite"] = value;
            }
        }
        
        public System.Nullable<ulong> AvgDataBytesPerRequest
        {
            get
            {
                return ManagementObject["AvgDataBytesPerRequest"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["AvgDataBytesPerRequest"] = value;
            }
        }
        
        public System.Nullable<ulong> AvgDataQueueLength
        {
            get
            {
                return ManagementObject["AvgDataQueueLength"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["AvgDataQueueLength"] = value;
            }
        }
        
        public System.Nullable<ulong> AvgReadQueueLength
        {
            get
            {
                return ManagementObject["AvgReadQueueLength"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["AvgReadQueueLength"] = value;
            }
        }
        
        /// <summary>
        /// This is uint, unlike the ulong average byte and queue counters around it. A value absent
        /// in WMI reads as null, so null and zero are distinct results.
        /// </summary>
        public System.Nullable<uint> AvgsecPerDataRequest
        {
            get
            {
                return ManagementObject["AvgsecPerDataRequest"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["AvgsecPerDataRequest"] = value;
            }
        }
        
        public System.Nullable<uint> AvgsecPerRead
        {
            get
            {
                return ManagementObject["AvgsecPerRead"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["AvgsecPerRead"] = value;
            }
        }
        
        public System.Nullable<uint> AvgsecPerWrite
        {
            get
            {
                return ManagementObject["AvgsecPerWrite"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["AvgsecPerWrite"] = value;
            }
        }
        
        public System.Nullable<ulong> AvgWriteQueueLength
        {
            get
            {
                return ManagementObject["AvgWriteQueueLength"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["AvgWriteQueueLength"] = value;
            }
        }
        
        /// <summary>
        /// as string yields null for an absent value or for any value that is not a string.
        /// </summary>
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
        
        public System.Nullable<uint> CreditStallsPersec
        {
            get
            {
                return ManagementObject["CreditStallsPersec"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["CreditStallsPersec"] = value;
            }
        }
        
        /// <summary>
        /// This is read from the sample held by the wrapped object, and this class never
        /// re-queries. A newer value needs another GetInstances call.
        /// </summary>
        public System.Nullable<uint> CurrentDataQueueLength
        {
            get
            {
                return ManagementObject["CurrentDataQueueLength"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["CurrentDataQueueLength"] = value;
            }
        }
        
        public System.Nullable<ulong> DataBytesPersec
        {
            get
            {
                return ManagementObject["DataBytesPersec"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["DataBytesPersec"] = value;
            }
        }
        
        public System.Nullable<uint> DataRequestsPersec
        {
            get
            {
                return ManagementObject["DataRequestsPersec"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["DataRequestsPersec"] = value;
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
        /// The key string must match the WMI property name exactly, because it goes straight to the
        /// indexer. Renaming the C# property is harmless, but changing the string is not.
        /// </summary>
        public System.Nullable<ulong> Frequency_Object
        {
            get
            {
                return ManagementObject["Frequency_Object"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["Frequency_Object"] = value;
            }
        }
        
        public System.Nullable<ulong> Frequency_PerfTime
        {
            get
            {
                return ManagementObject["Frequency_PerfTime"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["Frequency_PerfTime"] = value;
            }
        }
        
        public System.Nullable<ulong> Frequency_Sys100NS
        {
            get
            {
                return ManagementObject["Frequency_Sys100NS"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["Frequency_Sys100NS"] = value;
            }
        }
        
        public System.Nullable<uint> MetadataRequestsPersec
        {
            get
            {
                return ManagementObject["MetadataRequestsPersec"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["MetadataRequestsPersec"] = value;
            }
        }
        
        /// <summary>
        /// A filter such as Name = 'x' passed to GetInstances is matched against this WMI property.
        /// </summary>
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
        
        public System.Nullable<ulong> ReadBytesPersec
        {
            get
            {
                return ManagementObject["ReadBytesPersec"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["ReadBytesPersec"] = value;
            }
        }
        
        public System.Nullable<uint> ReadRequestsPersec
        {
            get
            {
                return ManagementObject["ReadRequestsPersec"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["ReadRequestsPersec"] = value;
            }
        }
        
        public System.Nullable<ulong> Timestamp_Object
        {
            get
            {
                return ManagementObject["Timestamp_Object"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["Timestamp_Object"] = value;
            }
        }
        
        public System.Nullable<ulong> Timestamp_PerfTime
        {
            get
            {
                return ManagementObject["Timestamp_PerfTime"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["Timestamp_PerfTime"] = value;
            }
        }
        
        public System.Nullable<ulong> Timestamp_Sys100NS
        {
            get
            {
                return ManagementObject["Timestamp_Sys100NS"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }
        
        public System.Nullable<ulong> WriteBytesPersec
        {
            get
            {
                return ManagementObject["WriteBytesPersec"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["WriteBytesPersec"] = value;
            }
        }
        
        public System.Nullable<uint> WriteRequestsPersec
        {
            get
            {
                return ManagementObject["WriteRequestsPersec"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["WriteRequestsPersec"] = value;
            }
        }
        
        /// <summary>
        /// The constructor keeps the given reference as it is. A null obj is accepted and fails
        /// only at the first property access.
        /// </summary>
        public Win32_PerfFormattedData_Counters_SMBClientShares(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the subobjects in the WMI system
public static IList<Win32_PerfFormattedData_Counters_SMBClientShares> GetInstances(string computerName = ".", string filter = "", int connectTimeout= 20)
        {
            // A query with no matches returns this empty list, never null.
            var ret_collection = new List<Win32_PerfFormattedData_Counters_SMBClientShares>();
            // The default "." produces \\.\root\cimv2 on the local machine, and a name like "fs01"
            // produces \\fs01\root\cimv2.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting first makes connection failures throw here and leave the method before
            // any query runs.
            scope.Connect();
            string strQuery = "select * from Win32_PerfFormattedData_Counters_SMBClientShares";
            // Non-empty filter text is appended after where unchanged, for example "Name = 'A'",
            // while null or empty text omits the clause. The text is neither checked nor escaped,
            // so callers must supply valid WQL with their own quoting.
            if(!String.IsNullOrEmpty(filter))
                strQuery += " where "+filter;
            ObjectQuery q = new ObjectQuery(strQuery);
            // The using statement disposes the searcher only after the nested block has consumed
            // and released the results.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q))
            {
                // TimeSpan(0, connectTimeout, 0) counts minutes, so the default 20 gives 20
                // minutes for the query. The Connect call above is not governed by it.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                // The result collection is disposed when enumeration ends. The objects it produced
                // are kept by the wrappers and are not disposed here.
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach(ManagementObject m in results)
                    {
                        // One wrapper is created per result and added in enumeration order.
                        var o = new Win32_PerfFormattedData_Counters_SMBClientShares(m);
                        ret_collection.Add(o);
                    }
                }
            }
            return ret_collection;
        }
    }
}

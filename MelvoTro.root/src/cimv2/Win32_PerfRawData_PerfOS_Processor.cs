/*
 * Wraps one WMI instance of the raw processor performance class and fetches such instances from
 * root\cimv2 on a chosen machine. The properties mirror those of the formatted processor class,
 * each reading the wrapped ManagementObject by WMI property name and casting to uint?, ulong? or
 * string, with values passed through unconverted. GetInstances connects, composes a WQL select
 * with an optional caller condition, runs it, and wraps each returned object through the
 * constructor, so all properties of one wrapper share that single underlying instance.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    
    // Retrieves raw data from performance counters that monitor microprocessors.
    public class Win32_PerfRawData_PerfOS_Processor
    {
        
        /// <summary>
        /// The only state the class holds; getters read it on every access, so replacing it changes
        /// what every property returns.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        public ulong? C1TransitionsPersec
        {
            get
            {
                // The indexer throws a ManagementException if the class has no property of this
                // name. A property that exists but holds no value, or holds a non-ulong value,
                // yields null.
                return (ManagementObject["C1TransitionsPersec"] as ulong?);
            }
            set
            {
                // A null ulong? boxes to null, so assigning null clears the value in the local
                // object; nothing here writes the change back to WMI.
                ManagementObject["C1TransitionsPersec"] = value;
            }
        }
        
        public ulong? C2TransitionsPersec
        {
            get
            {
                return (ManagementObject["C2TransitionsPersec"] as ulong?);
            }
            set
            {
                ManagementObject["C2TransitionsPersec"] = value;
            }
        }
        
        public ulong? C3TransitionsPersec
        {
            get
            {
                return (ManagementObject["C3TransitionsPersec"] as ulong?);
            }
            set
            {
                ManagementObject["C3TransitionsPersec"] = value;
            }
        }
        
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
        
        public uint? DPCRate
        {
            get
            {
                // DPCRate, DPCsQueuedPersec and InterruptsPersec are cast to uint?, the remaining
                // counters to ulong?; a boxed type other than the one cast to returns null.
                return (ManagementObject["DPCRate"] as uint?);
            }
            set
            {
                ManagementObject["DPCRate"] = value;
            }
        }
        
        public uint? DPCsQueuedPersec
        {
            get
            {
                return (ManagementObject["DPCsQueuedPersec"] as uint?);
            }
            set
            {
                ManagementObject["DPCsQueuedPersec"] = value;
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
        
        public uint? InterruptsPersec
        {
            get
            {
                return (ManagementObject["InterruptsPersec"] as uint?);
            }
            set
            {
                ManagementObject["InterruptsPersec"] = value;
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
        
        public ulong? PercentC1Time
        {
            get
            {
                return (ManagementObject["PercentC1Time"] as ulong?);
            }
            set
            {
                ManagementObject["PercentC1Time"] = value;
            }
        }
        
        public ulong? PercentC2Time
        {
            get
            {
                return (ManagementObject["PercentC2Time"] as ulong?);
            }
            set
            {
                ManagementObject["PercentC2Time"] = value;
            }
        }
        
        public ulong? PercentC3Time
        {
            get
            {
                return (ManagementObject["PercentC3Time"] as ulong?);
            }
            set
            {
                ManagementObject["PercentC3Time"] = value;
            }
        }
        
        public ulong? PercentDPCTime
        {
            get
            {
                return (ManagementObject["PercentDPCTime"] as ulong?);
            }
            set
            {
                ManagementObject["PercentDPCTime"] = value;
            }
        }
        
        public ulong? PercentIdleTime
        {
            get
            {
                // The raw value is returned with no scaling or subtraction; this class computes no
                // percentage, whatever the property name says.
                return (ManagementObject["PercentIdleTime"] as ulong?);
            }
            set
            {
                ManagementObject["PercentIdleTime"] = value;
            }
        }
        
        public ulong? PercentInterruptTime
        {
            get
            {
                return (ManagementObject["PercentInterruptTime"] as ulong?);
            }
            set
            {
                ManagementObject["PercentInterruptTime"] = value;
            }
        }
        
        public ulong? PercentPrivilegedTime
        {
            get
            {
                return (ManagementObject["PercentPrivilegedTime"] as ulong?);
            }
            set
            {
                ManagementObject["PercentPrivilegedTime"] = value;
            }
        }
        
        public ulong? PercentProcessorTime
        {
            get
            {
                // Like the other Percent fields, this is returned exactly as read, with no range
                // check.
                return (ManagementObject["PercentProcessorTime"] as ulong?);
            }
            set
            {
                ManagementObject["PercentProcessorTime"] = value;
            }
        }
        
        public ulong? PercentUserTime
        {
            get
            {
                return (ManagementObject["PercentUserTime"] as ulong?);
            }
            set
            {
                ManagementObject["PercentUserTime"] = value;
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
                // Returned as read; this class never combines it with the frequency fields.
                return (ManagementObject["Timestamp_Sys100NS"] as ulong?);
            }
            set
            {
                ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }
        
        /// <summary>
        /// Keeps obj unchecked; a null argument only fails later, at the first property access.
        /// </summary>
        public Win32_PerfRawData_PerfOS_Processor(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns a list of this object based on the specified filters.
        /// </summary>
        public static IList<Win32_PerfRawData_PerfOS_Processor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfRawData_PerfOS_Processor> results = new List<Win32_PerfRawData_PerfOS_Processor>();

            // computerName "." yields \\.\root\cimv2 on the local machine; a host name yields that
            // host's root\cimv2.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect runs first, so a bad host name or denied access throws before any query text
            // is built.
            scope.Connect();
            string filterstring = "select * from Win32_PerfRawData_PerfOS_Processor";

            if (!string.IsNullOrEmpty(filter))
            {
                // The caller's condition is concatenated verbatim: "Name = 'x'" becomes "select *
                // from Win32_PerfRawData_PerfOS_Processor where Name = 'x'". Quoting and syntax
                // are the caller's job, and IsNullOrEmpty skips the clause for null or "".
                filterstring += " where " + filter;
            }


            var query = new ObjectQuery(filterstring);
            var searcher = new ManagementObjectSearcher(scope,query);
            // connectTimeout fills the minutes field of the TimeSpan, so 20 means twenty minutes.
            // It limits the search and not the connection made above.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Each match becomes one wrapper, in the order the searcher yields them; duplicates
            // are kept and no results give an empty list.
            foreach (ManagementObject obj in searcher.Get())
            {
                results.Add(new Win32_PerfRawData_PerfOS_Processor(obj));
            }

            // The declared type is IList, but the object returned is the List built above, so
            // callers can add to or remove from it.
            return results;
        }
    }
}

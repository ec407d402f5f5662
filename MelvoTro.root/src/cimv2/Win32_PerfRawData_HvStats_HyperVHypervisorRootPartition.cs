/*
 * Wraps one WMI instance of the raw hypervisor root partition performance class, exposing its
 * uncooked counter values as nullable unsigned longs and strings, and offers a static GetInstances
 * that queries root\cimv2 on a chosen machine and returns one wrapper per matching instance. The
 * members match the formatted class one for one, except IOTLBFlushCost_Base, which only this raw
 * class carries. All reads and writes go through the single ManagementObject reference supplied at
 * construction. Raw numbers come back exactly as stored, and this class computes no rates or
 * averages from them, so the caller must derive those from two samples and the frequency and
 * timestamp fields.
 */
#nullable enable

#pragma warning disable 1591

namespace MelvoTro.root.cimv2
{
    using System;
    using System.ComponentModel;
    using System.Management;
    using System.Collections;
    using System.Collections.Generic;
    
    // Hyper-V hypervisor root partition statistics
    
    // Client side class to access data from root\cimv2:Win32_PerfRawData_HvStats_HyperVHypervisorRootPartition
    #region Class XXXX
    
    public class Win32_PerfRawData_HvStats_HyperVHypervisorRootPartition
    {
            
        /// <summary>
        /// Set by the constructor and then used by every property without a null check.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        // Property: AddressSpaces
        public System.Nullable<ulong> AddressSpaces
        {
            // A value stored as a boxed ulong comes back as that number. A null value, or one
            // boxed as another integer type such as uint, comes back as null, because as to ulong?
            // only unboxes an exact match.
            get { return ManagementObject["AddressSpaces"] as System.Nullable<ulong>; }
            // The assignment lands only in the wrapped object's in-memory property values, since
            // this class never calls Put.
            set { ManagementObject["AddressSpaces"] = value; }
        }
        
        // Property: AttachedDevices
        public System.Nullable<ulong> AttachedDevices
        {
            get { return ManagementObject["AttachedDevices"] as System.Nullable<ulong>; }
            set { ManagementObject["AttachedDevices"] = value; }
        }
        
        // Property: Caption
        public string? Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }
        
        // Property: DepositedPages
        public System.Nullable<ulong> DepositedPages
        {
            get { return ManagementObject["DepositedPages"] as System.Nullable<ulong>; }
            set { ManagementObject["DepositedPages"] = value; }
        }
        
        // Property: Description
        public string? Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        
        // Property: DeviceDMAErrors
        public System.Nullable<ulong> DeviceDMAErrors
        {
            get { return ManagementObject["DeviceDMAErrors"] as System.Nullable<ulong>; }
            set { ManagementObject["DeviceDMAErrors"] = value; }
        }
        
        // Property: DeviceInterruptErrors
        public System.Nullable<ulong> DeviceInterruptErrors
        {
            get { return ManagementObject["DeviceInterruptErrors"] as System.Nullable<ulong>; }
            set { ManagementObject["DeviceInterruptErrors"] = value; }
        }
        
        // Property: DeviceInterruptMappings
        public System.Nullable<ulong> DeviceInterruptMappings
        {
            get { return ManagementObject["DeviceInterruptMappings"] as System.Nullable<ulong>; }
            set { ManagementObject["DeviceInterruptMappings"] = value; }
        }
        
        // Property: DeviceInterruptThrottleEvents
        public System.Nullable<ulong> DeviceInterruptThrottleEvents
        {
            get { return ManagementObject["DeviceInterruptThrottleEvents"] as System.Nullable<ulong>; }
            set { ManagementObject["DeviceInterruptThrottleEvents"] = value; }
        }
        
        // Property: Frequency_Object
        public System.Nullable<ulong> Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as System.Nullable<ulong>; }
            set { ManagementObject["Frequency_Object"] = value; }
        }
        
        // Property: Frequency_PerfTime
        public System.Nullable<ulong> Frequency_PerfTime
        {
            // Together with Timestamp_PerfTime, this gives the time between two samples: the
            // timestamp difference divided by this frequency is seconds. For example, timestamps
            // 50,000,000 apart at a frequency of 10,000,000 mean 5 seconds.
            get { return ManagementObject["Frequency_PerfTime"] as System.Nullable<ulong>; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        
        // Property: Frequency_Sys100NS
        public System.Nullable<ulong> Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as System.Nullable<ulong>; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        
        // Property: GPAPages
        public System.Nullable<ulong> GPAPages
        {
            get { return ManagementObject["GPAPages"] as System.Nullable<ulong>; }
            set { ManagementObject["GPAPages"] = value; }
        }
        
        // Property: GPASpaceModificationsPersec
        public System.Nullable<ulong> GPASpaceModificationsPersec
        {
            // In the raw class, a per-second counter of the usual kind holds a running count
            // rather than a rate. With two samples, (count2 - count1) divided by the seconds
            // between them gives the rate, so counts of 1,000 and 1,600 taken 3 seconds apart give
            // 200 per second.
            get { return ManagementObject["GPASpaceModificationsPersec"] as System.Nullable<ulong>; }
            set { ManagementObject["GPASpaceModificationsPersec"] = value; }
        }
        
        // Property: IOTLBFlushCost
        public System.Nullable<ulong> IOTLBFlushCost
        {
            get { return ManagementObject["IOTLBFlushCost"] as System.Nullable<ulong>; }
            set { ManagementObject["IOTLBFlushCost"] = value; }
        }
        
        // Property: IOTLBFlushCost_Base
        public System.Nullable<ulong> IOTLBFlushCost_Base
        {
            // This is the base value that pairs with IOTLBFlushCost. The formatted class, which
            // reports the already computed cost, has no member for it, so code moving between the
            // two classes must not expect this property there.
            get { return ManagementObject["IOTLBFlushCost_Base"] as System.Nullable<ulong>; }
            set { ManagementObject["IOTLBFlushCost_Base"] = value; }
        }
        
        // Property: IOTLBFlushesPersec
        public System.Nullable<ulong> IOTLBFlushesPersec
        {
            get { return ManagementObject["IOTLBFlushesPersec"] as System.Nullable<ulong>; }
            set { ManagementObject["IOTLBFlushesPersec"] = value; }
        }
        
        // Property: Name
        public string? Name
        {
            // Returns null when the value is absent or is not a string; selecting instances by
            // name is done through the filter text of GetInstances.
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        
        // Property: RecommendedVirtualTLBSize
        public System.Nullable<ulong> RecommendedVirtualTLBSize
        {
            get { return ManagementObject["RecommendedVirtualTLBSize"] as System.Nullable<ulong>; }
            set { ManagementObject["RecommendedVirtualTLBSize"] = value; }
        }
        
        // Property: SkippedTimerTicks
        public System.Nullable<ulong> SkippedTimerTicks
        {
            get { return ManagementObject["SkippedTimerTicks"] as System.Nullable<ulong>; }
            set { ManagementObject["SkippedTimerTicks"] = value; }
        }
        
        // Property: Timestamp_Object
        public System.Nullable<ulong> Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as System.Nullable<ulong>; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }
        
        // Property: Timestamp_PerfTime
        public System.Nullable<ulong> Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as System.Nullable<ulong>; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        
        // Property: Timestamp_Sys100NS
        public System.Nullable<ulong> Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as System.Nullable<ulong>; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        
        // Property: Value1Gdevicepages
        public System.Nullable<ulong> Value1Gdevicepages
        {
            get { return ManagementObject["Value1Gdevicepages"] as System.Nullable<ulong>; }
            set { ManagementObject["Value1Gdevicepages"] = value; }
        }
        
        // Property: Value1GGPApages
        public System.Nullable<ulong> Value1GGPApages
        {
            get { return ManagementObject["Value1GGPApages"] as System.Nullable<ulong>; }
            set { ManagementObject["Value1GGPApages"] = value; }
        }
        
        // Property: Value2Mdevicepages
        public System.Nullable<ulong> Value2Mdevicepages
        {
            get { return ManagementObject["Value2Mdevicepages"] as System.Nullable<ulong>; }
            set { ManagementObject["Value2Mdevicepages"] = value; }
        }
        
        // Property: Value2MGPApages
        public System.Nullable<ulong> Value2MGPApages
        {
            get { return ManagementObject["Value2MGPApages"] as System.Nullable<ulong>; }
            set { ManagementObject["Value2MGPApages"] = value; }
        }
        
        // Property: Value4Kdevicepages
        public System.Nullable<ulong> Value4Kdevicepages
        {
            get { return ManagementObject["Value4Kdevicepages"] as System.Nullable<ulong>; }
            set { ManagementObject["Value4Kdevicepages"] = value; }
        }
        
        // Property: Value4KGPApages
        public System.Nullable<ulong> Value4KGPApages
        {
            get { return ManagementObject["Value4KGPApages"] as System.Nullable<ulong>; }
            set { ManagementObject["Value4KGPApages"] = value; }
        }
        
        // Property: VirtualProcessors
        public System.Nullable<ulong> VirtualProcessors
        {
            get { return ManagementObject["VirtualProcessors"] as System.Nullable<ulong>; }
            set { ManagementObject["VirtualProcessors"] = value; }
        }
        
        // Property: VirtualTLBFlushEntiresPersec
        public System.Nullable<ulong> VirtualTLBFlushEntiresPersec
        {
            get { return ManagementObject["VirtualTLBFlushEntiresPersec"] as System.Nullable<ulong>; }
            set { ManagementObject["VirtualTLBFlushEntiresPersec"] = value; }
        }
        
        // Property: VirtualTLBPages
        public System.Nullable<ulong> VirtualTLBPages
        {
            get { return ManagementObject["VirtualTLBPages"] as System.Nullable<ulong>; }
            set { ManagementObject["VirtualTLBPages"] = value; }
        }

        
        /// <summary>
        /// Accepts any ManagementObject without checking its class, so a property the object does
        /// not carry fails only when it is accessed.
        /// </summary>
        public Win32_PerfRawData_HvStats_HyperVHypervisorRootPartition(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerator implementation for enumerating instances of the class.
        public static IList<Win32_PerfRawData_HvStats_HyperVHypervisorRootPartition> GetInstances(string computerName = ".",
                                            string filter = "",
                                            int connectTimeout = 20)
        {
            // Starts empty, so a query with no matches yields an empty list, never null.
            List<Win32_PerfRawData_HvStats_HyperVHypervisorRootPartition> arrObjs = new List<Win32_PerfRawData_HvStats_HyperVHypervisorRootPartition>();
            // With the default "." the scope is \\.\root\cimv2, the local machine; any other name
            // is inserted unchanged after the leading backslashes.
            ManagementScope mgmtScope = new ManagementScope($@"\\{computerName}\root\cimv2");
            // Connect runs before the query, so connection and access failures throw here, apart
            // from any query errors raised later by Get.
            mgmtScope.Connect();
            string query = "select * from Win32_PerfRawData_HvStats_HyperVHypervisorRootPartition";
            // A null or empty filter leaves the bare select-all query. Otherwise the text is
            // joined after where without validation, so a filter of Name = 'a' yields a query
            // ending in where Name = 'a'.
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            ObjectQuery objectQuery = new ObjectQuery(query);
            using var srch = new ManagementObjectSearcher(mgmtScope, objectQuery);
            // The TimeSpan constructor takes hours, minutes and seconds, so connectTimeout counts
            // minutes: 20 becomes 00:20:00 and 5 becomes 00:05:00. It limits the search, because
            // the connection already exists by this point.
            srch.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Both using declarations dispose the searcher and the collection at method exit,
            // after the loop has stored each ManagementObject in a wrapper.
            using var results = srch.Get();
            foreach (ManagementObject obj in results) {
                // One wrapper is added per returned instance, in enumeration order.
                arrObjs.Add(new Win32_PerfRawData_HvStats_HyperVHypervisorRootPartition(obj));
            }
            // The concrete List is returned through the IList interface, so callers can add or
            // remove wrappers without any effect on WMI.
            return arrObjs;
        }
    } // class Win32_PerfRawData_HvStats_HyperVHypervisorRootPartition
    #endregion
} // root.cimv2
#pragma warning restore 1591

/*
 * Lists the formatted Hyper-V virtual storage device counter instances from the root\cimv2 WMI
 * namespace of a local or remote computer, as values WMI has already calculated, and wraps each
 * returned ManagementObject. GetInstances connects to the namespace, builds a WQL select with an
 * optional where clause, applies a timeout and wraps every result. The typed properties hold no
 * state of their own: each indexes the shared ManagementObject by property name. Reads therefore
 * always reflect that object, and writes change it in memory without reaching WMI, because Put is
 * never called.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.ComponentModel;
    using System.Management;
    using System.Collections.Generic;
    
    /// <summary>
    ///    Performance counters for computing HyperVVirtualStorageDevice on local or remote computers.
    /// </summary>
    public class Win32_PerfFormattedData_Counters_HyperVVirtualStorageDevice
    {
        /// <summary>
        /// Single backing object for all accessors; swapping it redirects every property, and a
        /// null value makes each access throw NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
    
        ///<value>A one-line display description of the counter object.</value>
        public string Caption
        {
            // A missing value comes back as null because as does not throw on a failed conversion.
            get { return ManagementObject["Caption"] as string; }
            // Writes to the in-memory object; without a Put call the WMI instance itself is
            // unchanged.
            set { ManagementObject["Caption"] = value; }
        }
        
        ///<value>A textual description of the counter object.</value>
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        
        ///<value>The number of failed operations.</value>
        public System.Nullable<ulong> ErrorCount
        {
            // Unboxes to ulong, or gives null when the property holds no value, so test HasValue
            // before arithmetic.
            get { return ManagementObject["ErrorCount"] as System.Nullable<ulong>; }
            set { ManagementObject["ErrorCount"] = value; }
        }
        
        ///<value>The number of flush operations performed by the virtual storage device.</value>
        public System.Nullable<ulong> FlushCount
        {
            get { return ManagementObject["FlushCount"] as System.Nullable<ulong>; }
            set { ManagementObject["FlushCount"] = value; }
        }
        
        ///<value>The frequency of the counter object, where applicable.</value>
        public System.Nullable<ulong> Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as System.Nullable<ulong>; }
            set { ManagementObject["Frequency_Object"] = value; }
        }
        
        ///<value>The frequency of the performance counter clock, where applicable.</value>
        public System.Nullable<ulong> Frequency_PerfTime
        {
            // Ticks per second of the clock behind Timestamp_PerfTime; a timestamp difference
            // divided by it gives seconds.
            get { return ManagementObject["Frequency_PerfTime"] as System.Nullable<ulong>; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        
        ///<value>The frequency of the performance counter, in terms of 100 nanosecond units.</value>
        public System.Nullable<ulong> Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as System.Nullable<ulong>; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        
        ///<value>The name of the object being measured.</value>
        public string Name
        {
            // Usable in a GetInstances filter, such as Name = 'x', to fetch one device.
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        
        ///<value>The normalized rate at which data is being sent to and from the virtual storage device. This is calculated by dividing the total bytes per second by 8192.</value>
        public System.Nullable<ulong> NormalizedThroughput
        {
            // By the counter text, 16,384 bytes/s read plus 8,192 bytes/s written is 24,576
            // bytes/s, which divided by 8192 reads as 3.
            get { return ManagementObject["NormalizedThroughput"] as System.Nullable<ulong>; }
            set { ManagementObject["NormalizedThroughput"] = value; }
        }
        
        ///<value>The observed queue length of requests to the virtual hard disk (VHD). The larger the queue length, the greater the number of requests waiting to be serviced.</value>
        public System.Nullable<uint> QueueLength
        {
            // Cast to uint? rather than ulong?, matching a 32-bit property. as gives a value only
            // when the boxed number is a uint, and null otherwise.
            get { return ManagementObject["QueueLength"] as System.Nullable<uint>; }
            set { ManagementObject["QueueLength"] = value; }
        }
        
        ///<value>The rate at which quota is granted to the virtual storage device. The quota restricts the amount of data a VHD can send to and from a VMBus channel and storage stack based on the I/O operations per second (IOPs) allowed for that VHD.</value>
        public System.Nullable<ulong> QuotaReplenishmentRate
        {
            get { return ManagementObject["QuotaReplenishmentRate"] as System.Nullable<ulong>; }
            set { ManagementObject["QuotaReplenishmentRate"] = value; }
        }
        
        ///<value>The rate at which data is being sent by the virtual storage device.</value>
        public System.Nullable<ulong> ReadBytesPersec
        {
            // This is a formatted class, so the value is already bytes per second rather than a
            // raw reading to be differenced.
            get { return ManagementObject["ReadBytesPersec"] as System.Nullable<ulong>; }
            set { ManagementObject["ReadBytesPersec"] = value; }
        }
        
        ///<value>The number of data transfers initiated using the Read function.</value>
        public System.Nullable<ulong> ReadCount
        {
            get { return ManagementObject["ReadCount"] as System.Nullable<ulong>; }
            set { ManagementObject["ReadCount"] = value; }
        }
        
        ///<value>The number of read operations initiated using the Read function per second.</value>
        public System.Nullable<ulong> ReadOperationsPerSec
        {
            // Already a per-second value in this formatted class, whereas ReadCount is a plain
            // count.
            get { return ManagementObject["ReadOperationsPerSec"] as System.Nullable<ulong>; }
            set { ManagementObject["ReadOperationsPerSec"] = value; }
        }
        
        ///<value>The sample time for the counter where the object is based on the System Performance Time.</value>
        public System.Nullable<ulong> Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as System.Nullable<ulong>; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }
        
        ///<value>The sample time for the performance counter clock, where applicable.</value>
        public System.Nullable<ulong> Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as System.Nullable<ulong>; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        
        ///<value>The system time stamp, in 100 nanosecond units.</value>
        public System.Nullable<ulong> Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as System.Nullable<ulong>; }
            // At 100 ns per unit, samples 10,000,000 apart were taken one second apart.
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        
        ///<value>The rate at which data is being received by the virtual storage device.</value>
        public System.Nullable<ulong> WriteBytesPersec
        {
            get { return ManagementObject["WriteBytesPersec"] as System.Nullable<ulong>; }
            set { ManagementObject["WriteBytesPersec"] = value; }
        }
        
        ///<value>The number of data transfers initiated using the Write function.</value>
        public System.Nullable<ulong> WriteCount
        {
            get { return ManagementObject["WriteCount"] as System.Nullable<ulong>; }
            set { ManagementObject["WriteCount"] = value; }
        }
        
        ///<value>The number of write operations initiated using the Write function per second.</value>
        public System.Nullable<ulong> WriteOperationsPerSec
        {
            get { return ManagementObject["WriteOperationsPerSec"] as System.Nullable<ulong>; }
            set { ManagementObject["WriteOperationsPerSec"] = value; }
        }
        
        /// <summary>
        ///    Wraps the given management object.
        /// </summary>
        public Win32_PerfFormattedData_Counters_HyperVVirtualStorageDevice(ManagementObject obj)
        {
            // No null check: a null object is stored and only fails when a property is first used.
            ManagementObject = obj;
        }            
        
        /// <summary>
        ///    Return a List collection of class instances. Returns an empty list if nothing found.
        /// </summary>
        /// <param name="computerName">Name of the computer to execute the query. Default value is "." for localhost.</param>
        /// <param name="filter">WQL where clause. Default value is "" for no filter.</param>
        /// <param name="connectTimeout">Query timeout in minutes. Increase this value if exceptions occur while querying for instances. Default is 20 minutes.</param>
        public static IList<Win32_PerfFormattedData_Counters_HyperVVirtualStorageDevice> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Allocated before querying, so no matching devices gives an empty list rather than
            // null.
            IList<Win32_PerfFormattedData_Counters_HyperVVirtualStorageDevice> instances = new List<Win32_PerfFormattedData_Counters_HyperVVirtualStorageDevice>();
            
            // computerName is spliced in as given, so the default gives \\.\root\cimv2 and SERVER1
            // gives \\SERVER1\root\cimv2.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connects explicitly before the search, so a bad computer name or denied credentials
            // throw at this point.
            scope.Connect();
            string query = "select * from Win32_PerfFormattedData_Counters_HyperVVirtualStorageDevice";
            // Null and empty filters both leave the query unfiltered. Anything else follows where
            // verbatim, so Name = 'x' gives select * from
            // Win32_PerfFormattedData_Counters_HyperVVirtualStorageDevice where Name = 'x'.
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // connectTimeout fills the minutes slot of TimeSpan(hours, minutes, seconds), so 20
            // gives twenty minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Get runs the query here; each returned object becomes one wrapper, added in
            // enumeration order.
            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new Win32_PerfFormattedData_Counters_HyperVVirtualStorageDevice(obj));
            }
            
            return instances;
        }        
    }
}

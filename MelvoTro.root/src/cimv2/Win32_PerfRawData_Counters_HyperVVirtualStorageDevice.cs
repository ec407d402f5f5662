/*
 * Lists the raw Hyper-V virtual storage device counter instances from the root\cimv2 WMI namespace
 * of a local or remote computer and wraps each returned ManagementObject in typed accessors. Raw
 * means uncalculated readings: rate-type values such as ReadBytesPersec need two samples and the
 * Frequency_ and Timestamp_ properties to become per-second figures. GetInstances connects,
 * appends an optional where clause to a WQL select, runs it with a minute-based timeout and wraps
 * each result. The accessors then read and write the shared ManagementObject by property name and
 * never call Put, so writes stay in memory.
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
    public class Win32_PerfRawData_Counters_HyperVVirtualStorageDevice
    {
        /// <summary>
        /// All accessors go through this one object; replacing it retargets them, and a null makes
        /// each access throw.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
    
        ///<value>A one-line display description of the counter object.</value>
        public string Caption
        {
            // Returns null via as when the property has no string value.
            get { return ManagementObject["Caption"] as string; }
            // Sets the value on the in-memory object only.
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
            // as unboxes to ulong?, giving null for an empty property, so check HasValue first.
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
            // Pairs with Timestamp_Object the way Frequency_PerfTime pairs with
            // Timestamp_PerfTime.
            get { return ManagementObject["Frequency_Object"] as System.Nullable<ulong>; }
            set { ManagementObject["Frequency_Object"] = value; }
        }
        
        ///<value>The frequency of the performance counter clock, where applicable.</value>
        public System.Nullable<ulong> Frequency_PerfTime
        {
            // Clock ticks per second for Timestamp_PerfTime; a timestamp difference divided by
            // this is elapsed seconds.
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
            // Usable in a GetInstances filter, such as Name = 'x', to fetch a single device.
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        
        ///<value>The normalized rate at which data is being sent to and from the virtual storage device. This is calculated by dividing the total bytes per second by 8192.</value>
        public System.Nullable<ulong> NormalizedThroughput
        {
            get { return ManagementObject["NormalizedThroughput"] as System.Nullable<ulong>; }
            set { ManagementObject["NormalizedThroughput"] = value; }
        }
        
        ///<value>The observed queue length of requests to the virtual hard disk (VHD). The larger the queue length, the greater the number of requests waiting to be serviced.</value>
        public System.Nullable<uint> QueueLength
        {
            // Typed as uint? while the others are ulong?. as gives a value only when the boxed
            // number is a uint, and null otherwise.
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
            // For a per-second counter type, the rate is value change over elapsed seconds. For
            // example, 40,960,000 more bytes across a Timestamp_PerfTime change of 50,000,000 at a
            // Frequency_PerfTime of 10,000,000 is 5 s, which gives 8,192,000 bytes per second.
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
            // This is the raw reading of a rate counter, so compute its per-second value from two
            // samples, as for ReadBytesPersec.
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
            // In 100 ns units, two samples 10,000,000 apart were taken one second apart.
            get { return ManagementObject["Timestamp_Sys100NS"] as System.Nullable<ulong>; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        
        ///<value>The rate at which data is being received by the virtual storage device.</value>
        public System.Nullable<ulong> WriteBytesPersec
        {
            // Raw like ReadBytesPersec, so apply the same two-sample calculation.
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
        public Win32_PerfRawData_Counters_HyperVVirtualStorageDevice(ManagementObject obj)
        {
            // Keeps the argument as given; a null one fails only when a property is first touched.
            ManagementObject = obj;
        }            
        
        /// <summary>
        ///    Return a List collection of class instances. Returns an empty list if nothing found.
        /// </summary>
        /// <param name="computerName">Name of the computer to execute the query. Default value is "." for localhost.</param>
        /// <param name="filter">WQL where clause. Default value is "" for no filter.</param>
        /// <param name="connectTimeout">Query timeout in minutes. Increase this value if exceptions occur while querying for instances. Default is 20 minutes.</param>
        public static IList<Win32_PerfRawData_Counters_HyperVVirtualStorageDevice> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Made first, so a query with no matches still returns an empty list and never null.
            IList<Win32_PerfRawData_Counters_HyperVVirtualStorageDevice> instances = new List<Win32_PerfRawData_Counters_HyperVVirtualStorageDevice>();
            
            // The default gives \\.\root\cimv2, and a remote name such as SERVER1 gives
            // \\SERVER1\root\cimv2, with no trimming or validation.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting before the search makes connection failures throw here, so they never
            // show up as an empty result.
            scope.Connect();
            string query = "select * from Win32_PerfRawData_Counters_HyperVVirtualStorageDevice";
            // Null or empty means no where clause. Other text is appended verbatim, so Name = 'x'
            // becomes select * from Win32_PerfRawData_Counters_HyperVVirtualStorageDevice where
            // Name = 'x', and quoting inside it is the caller's job.
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // Minutes are the middle TimeSpan argument, so the default 20 allows twenty minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Results from Get are wrapped one by one in the searcher's order.
            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new Win32_PerfRawData_Counters_HyperVVirtualStorageDevice(obj));
            }
            
            return instances;
        }        
    }
}

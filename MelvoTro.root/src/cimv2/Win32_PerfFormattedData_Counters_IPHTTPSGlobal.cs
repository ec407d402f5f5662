/*
 * Lists the formatted IP-over-HTTPS global counter instances in the root\cimv2 WMI namespace of a
 * local or remote computer, as values WMI has already calculated, and wraps each returned
 * ManagementObject. GetInstances connects to the namespace, builds a WQL select with an optional
 * where clause, sets a timeout and wraps every result. Each typed property reads or writes the one
 * shared ManagementObject by property name, so the wrapper caches nothing. A write changes only
 * that in-memory object, because Put is never called. A wrapper needs a ManagementObject before
 * any property can be touched, so the usual path is GetInstances first, then reads on each
 * wrapper.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.ComponentModel;
    using System.Management;
    using System.Collections.Generic;
    
    /// <summary>
    ///    Performance counters for computing IPHTTPSGlobal on local or remote computers.
    /// </summary>
    public class Win32_PerfFormattedData_Counters_IPHTTPSGlobal
    {
        /// <summary>
        /// Backing object for every accessor; replacing it retargets them all, and a null value
        /// makes each access throw NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
    
        ///<value>A one-line display description of the counter object.</value>
        public string Caption
        {
            // A missing or non-string value gives null, because the as operator does not throw.
            get { return ManagementObject["Caption"] as string; }
            // Updates the in-memory object only; without Put, the WMI instance is untouched.
            set { ManagementObject["Caption"] = value; }
        }
        
        ///<value>A textual description of the counter object.</value>
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        
        ///<value>The total number of packets dropped due to a Neighbor Resolution operation that timed out before an address could be determined.</value>
        public System.Nullable<ulong> DropsNeighborresolutiontimeouts
        {
            // Unboxes through as to ulong?, so an empty property reads as null; test HasValue
            // before arithmetic.
            get { return ManagementObject["DropsNeighborresolutiontimeouts"] as System.Nullable<ulong>; }
            set { ManagementObject["DropsNeighborresolutiontimeouts"] = value; }
        }
        
        ///<value>Total number of authentication failures.</value>
        public System.Nullable<ulong> ErrorsAuthenticationErrors
        {
            get { return ManagementObject["ErrorsAuthenticationErrors"] as System.Nullable<ulong>; }
            set { ManagementObject["ErrorsAuthenticationErrors"] = value; }
        }
        
        ///<value>The total number of packets the server failed to receive due to an unexpected network problem, or resource exhaustion on the server.</value>
        public System.Nullable<ulong> ErrorsReceiveerrorsontheserver
        {
            // Unboxed the same way, so null means WMI gave this counter no value for the instance.
            get { return ManagementObject["ErrorsReceiveerrorsontheserver"] as System.Nullable<ulong>; }
            set { ManagementObject["ErrorsReceiveerrorsontheserver"] = value; }
        }
        
        ///<value>The total number of packets the server failed to send due to an unexpected network problem, or resource exhaustion on the server.</value>
        public System.Nullable<ulong> ErrorsTransmiterrorsontheserver
        {
            get { return ManagementObject["ErrorsTransmiterrorsontheserver"] as System.Nullable<ulong>; }
            set { ManagementObject["ErrorsTransmiterrorsontheserver"] = value; }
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
            // divided by it gives elapsed seconds.
            get { return ManagementObject["Frequency_PerfTime"] as System.Nullable<ulong>; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        
        ///<value>The frequency of the performance counter, in terms of 100 nanosecond units.</value>
        public System.Nullable<ulong> Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as System.Nullable<ulong>; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        
        ///<value>The total bytes of inbound IP HTTPS traffic rate received by the server. Inbound IP HTTPS traffic will be inbound HTTPS traffic, or outbound HTTPS traffic that has been forwarded towards the Internet.</value>
        public System.Nullable<ulong> InTotalbytesreceived
        {
            // This is a formatted class, so the value is a calculated rate of bytes received
            // rather than a raw reading to difference.
            get { return ManagementObject["InTotalbytesreceived"] as System.Nullable<ulong>; }
            set { ManagementObject["InTotalbytesreceived"] = value; }
        }
        
        ///<value>The total packets of inbound IP HTTPS traffic rate received by the server. Inbound IP HTTPS traffic will be inbound HTTPS traffic, or outbound HTTPS traffic that has been forwarded towards the Internet.</value>
        public System.Nullable<ulong> InTotalpacketsreceived
        {
            get { return ManagementObject["InTotalpacketsreceived"] as System.Nullable<ulong>; }
            set { ManagementObject["InTotalpacketsreceived"] = value; }
        }
        
        ///<value>The name of the object being measured.</value>
        public string Name
        {
            // Matching on Name in a GetInstances filter, such as Name = 'x', narrows the result to
            // that instance.
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        
        ///<value>The total bytes of outbound IP HTTPS traffic rate forwarded by the server. Inbound IP HTTPS traffic will be inbound HTTPS traffic, or outbound HTTPS traffic that has been forwarded towards the Internet.</value>
        public System.Nullable<ulong> OutTotalbytesforwarded
        {
            get { return ManagementObject["OutTotalbytesforwarded"] as System.Nullable<ulong>; }
            set { ManagementObject["OutTotalbytesforwarded"] = value; }
        }
        
        ///<value>The total bytes of outbound IP HTTPS traffic rate sent by the server. IP HTTPS traffic initiated by the intranet server clients.</value>
        public System.Nullable<ulong> OutTotalbytessent
        {
            get { return ManagementObject["OutTotalbytessent"] as System.Nullable<ulong>; }
            set { ManagementObject["OutTotalbytessent"] = value; }
        }
        
        ///<value>The total packets of outbound IP HTTPS traffic rate sent by the server. Outbound IP over HTTPS traffic from will be intranet server clients.</value>
        public System.Nullable<ulong> OutTotalpacketssent
        {
            get { return ManagementObject["OutTotalpacketssent"] as System.Nullable<ulong>; }
            set { ManagementObject["OutTotalpacketssent"] = value; }
        }
        
        ///<value>The total number of IPHTTPS sessions.</value>
        public System.Nullable<ulong> SessionsTotalsessions
        {
            get { return ManagementObject["SessionsTotalsessions"] as System.Nullable<ulong>; }
            set { ManagementObject["SessionsTotalsessions"] = value; }
        }
        
        ///<value>The sample time for the counter where the object is based on the System Performance Time.</value>
        public System.Nullable<ulong> Timestamp_Object
        {
            // Paired with Frequency_Object the same way Timestamp_PerfTime pairs with
            // Frequency_PerfTime.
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
            // In 100 ns units, samples 10,000,000 apart are one second apart.
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        
        /// <summary>
        ///    Wraps the given management object.
        /// </summary>
        public Win32_PerfFormattedData_Counters_IPHTTPSGlobal(ManagementObject obj)
        {
            // Stored without a null check, so a null argument fails only at the first property
            // access.
            ManagementObject = obj;
        }            
        
        /// <summary>
        ///    Return a List collection of class instances. Returns an empty list if nothing found.
        /// </summary>
        /// <param name="computerName">Name of the computer to execute the query. Default value is "." for localhost.</param>
        /// <param name="filter">WQL where clause. Default value is "" for no filter.</param>
        /// <param name="connectTimeout">Query timeout in minutes. Increase this value if exceptions occur while querying for instances. Default is 20 minutes.</param>
        public static IList<Win32_PerfFormattedData_Counters_IPHTTPSGlobal> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Created before the query, so an empty result is an empty list, not null.
            IList<Win32_PerfFormattedData_Counters_IPHTTPSGlobal> instances = new List<Win32_PerfFormattedData_Counters_IPHTTPSGlobal>();
            
            // computerName is used as given: the default gives \\.\root\cimv2 and SERVER1 gives
            // \\SERVER1\root\cimv2.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // An explicit connect means an unreachable computer or refused access throws here,
            // before any query is built.
            scope.Connect();
            string query = "select * from Win32_PerfFormattedData_Counters_IPHTTPSGlobal";
            // Null or empty leaves the query unfiltered. Other text follows where verbatim, so
            // Name = 'x' gives select * from Win32_PerfFormattedData_Counters_IPHTTPSGlobal where
            // Name = 'x', and the caller must quote values as WQL requires.
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                // Minutes go in the middle TimeSpan(hours, minutes, seconds) argument, so 20 allows
                // twenty minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // Get executes the query; each result becomes one wrapper, added in the searcher's
                // order.
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        instances.Add(new Win32_PerfFormattedData_Counters_IPHTTPSGlobal(obj));
                    }
                }
            }
            
            return instances;
        }        
    }
}

/*
 * Lists the formatted Hyper-V virtual machine bus counter instances in the root\cimv2 WMI
 * namespace of a local or remote computer, whose values WMI has already calculated, and wraps each
 * returned ManagementObject. GetInstances connects, builds a WQL select with an optional where
 * clause, runs it under a timeout and wraps every result. Each typed property then indexes the one
 * shared ManagementObject by property name, so the wrapper caches no values of its own.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.ComponentModel;
    using System.Management;
    using System.Collections.Generic;
    
    /// <summary>
    ///    Performance counters for computing HyperVVirtualMachineBus on local or remote computers.
    /// </summary>
    public class Win32_PerfFormattedData_Counters_HyperVVirtualMachineBus
    {
        /// <summary>
        /// Every property reads and writes through this object, so replacing it repoints them all
        /// at once. While it is null, any property access throws NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
    
        ///<value>A one-line display description of the counter object.</value>
        public string Caption
        {
            // The as-cast returns null instead of throwing when the property holds no value.
            get { return ManagementObject["Caption"] as string; }
            // Changes only the in-memory object; this class never calls Put, so nothing is written
            // back to WMI.
            set { ManagementObject["Caption"] = value; }
        }
        
        ///<value>A textual description of the counter object.</value>
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        
        ///<value>The frequency of the counter object, where applicable.</value>
        public System.Nullable<ulong> Frequency_Object
        {
            // Unboxes the stored ulong, or gives null when WMI left the property empty, so check
            // HasValue before using it.
            get { return ManagementObject["Frequency_Object"] as System.Nullable<ulong>; }
            set { ManagementObject["Frequency_Object"] = value; }
        }
        
        ///<value>The frequency of the performance counter clock, where applicable.</value>
        public System.Nullable<ulong> Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as System.Nullable<ulong>; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        
        ///<value>The frequency of the performance counter, in terms of 100 nanosecond units.</value>
        public System.Nullable<ulong> Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as System.Nullable<ulong>; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        
        ///<value>The rate at which the virtual machine is receiving interrupts from the VMBus.</value>
        public System.Nullable<ulong> InterruptsReceivedPersec
        {
            get { return ManagementObject["InterruptsReceivedPersec"] as System.Nullable<ulong>; }
            set { ManagementObject["InterruptsReceivedPersec"] = value; }
        }
        
        ///<value>The rate at which the virtual machine is sending interrupts from the VMBus.</value>
        public System.Nullable<ulong> InterruptsSentPersec
        {
            get { return ManagementObject["InterruptsSentPersec"] as System.Nullable<ulong>; }
            set { ManagementObject["InterruptsSentPersec"] = value; }
        }
        
        ///<value>The name of the object being measured.</value>
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        
        ///<value>The increase in the number of events where the Hyper-V hypervisor throttles the virtual machine bus due to the necessity of managing resources on the Hyper-V host.</value>
        public System.Nullable<ulong> ThrottleEvents
        {
            get { return ManagementObject["ThrottleEvents"] as System.Nullable<ulong>; }
            set { ManagementObject["ThrottleEvents"] = value; }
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
            // With 100-nanosecond units, a difference of 10,000,000 between two samples is one
            // second.
            get { return ManagementObject["Timestamp_Sys100NS"] as System.Nullable<ulong>; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        
        /// <summary>
        ///    Wraps the given management object.
        /// </summary>
        public Win32_PerfFormattedData_Counters_HyperVVirtualMachineBus(ManagementObject obj)
        {
            // The argument is stored without a check, so a null object is accepted here and fails
            // only on the first property access.
            ManagementObject = obj;
        }            
        
        /// <summary>
        ///    Return a List collection of class instances. Returns an empty list if nothing found.
        /// </summary>
        /// <param name="computerName">Name of the computer to execute the query. Default value is "." for localhost.</param>
        /// <param name="filter">WQL where clause. Default value is "" for no filter.</param>
        /// <param name="connectTimeout">Query timeout in minutes. Increase this value if exceptions occur while querying for instances. Default is 20 minutes.</param>
        public static IList<Win32_PerfFormattedData_Counters_HyperVVirtualMachineBus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Created before the query runs, so no matches yields an empty list rather than null.
            IList<Win32_PerfFormattedData_Counters_HyperVVirtualMachineBus> instances = new List<Win32_PerfFormattedData_Counters_HyperVVirtualMachineBus>();
            
            // Gives \\.\root\cimv2 for the default name or \\HOST\root\cimv2 for a remote one;
            // computerName is inserted as given.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting first makes an unreachable computer or refused credentials throw here
            // instead of producing an empty list.
            scope.Connect();
            string query = "select * from Win32_PerfFormattedData_Counters_HyperVVirtualMachineBus";
            // Null and empty both skip the where clause. Other text is appended verbatim and must
            // already be valid WQL, so Name = 'x' yields select * from
            // Win32_PerfFormattedData_Counters_HyperVVirtualMachineBus where Name = 'x'.
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // TimeSpan takes hours, minutes, seconds, so the default 20 sets a twenty-minute limit
            // on the query.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Get executes the query; each result is wrapped once, in the order the searcher
            // returns them.
            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new Win32_PerfFormattedData_Counters_HyperVVirtualMachineBus(obj));
            }
            
            return instances;
        }        
    }
}

/*
 * Lists the raw Hyper-V virtual machine bus counter instances from the root\cimv2 WMI namespace of
 * a local or remote computer and wraps each returned ManagementObject with typed accessors. Raw
 * values are uncalculated counter readings, so a per-second figure comes from two samples compared
 * through the Frequency_ and Timestamp_ properties. GetInstances connects, appends an optional
 * where clause to a WQL select, runs it under a timeout and wraps each result. Every property then
 * reads or writes the shared ManagementObject by name.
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
    public class Win32_PerfRawData_Counters_HyperVVirtualMachineBus
    {
        /// <summary>
        /// Shared by all properties; reassigning it switches them all to another object, and
        /// leaving it null makes every property access throw.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
    
        ///<value>A one-line display description of the counter object.</value>
        public string Caption
        {
            // as returns null rather than throwing when the property is empty.
            get { return ManagementObject["Caption"] as string; }
            // Alters the in-memory object only; no Put call here sends the change back to WMI.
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
            get { return ManagementObject["Frequency_Object"] as System.Nullable<ulong>; }
            set { ManagementObject["Frequency_Object"] = value; }
        }
        
        ///<value>The frequency of the performance counter clock, where applicable.</value>
        public System.Nullable<ulong> Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as System.Nullable<ulong>; }
            // Ticks per second of the clock behind Timestamp_PerfTime, so a timestamp difference
            // divided by it is elapsed seconds.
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
            // For a per-second counter type, the rate is the change between two samples over
            // elapsed seconds. For example, 1,200 more interrupts across a Timestamp_PerfTime
            // change of 20,000,000 at a Frequency_PerfTime of 10,000,000 is 2 s, which gives 600
            // per second.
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
            get { return ManagementObject["Timestamp_Sys100NS"] as System.Nullable<ulong>; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        
        /// <summary>
        ///    Wraps the given management object.
        /// </summary>
        public Win32_PerfRawData_Counters_HyperVVirtualMachineBus(ManagementObject obj)
        {
            // Stores the argument unchecked; a null only fails later, on the first property read
            // or write.
            ManagementObject = obj;
        }            
        
        /// <summary>
        ///    Return a List collection of class instances. Returns an empty list if nothing found.
        /// </summary>
        /// <param name="computerName">Name of the computer to execute the query. Default value is "." for localhost.</param>
        /// <param name="filter">WQL where clause. Default value is "" for no filter.</param>
        /// <param name="connectTimeout">Query timeout in minutes. Increase this value if exceptions occur while querying for instances. Default is 20 minutes.</param>
        public static IList<Win32_PerfRawData_Counters_HyperVVirtualMachineBus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Exists before the query, so zero matches return an empty list, never null.
            IList<Win32_PerfRawData_Counters_HyperVVirtualMachineBus> instances = new List<Win32_PerfRawData_Counters_HyperVVirtualMachineBus>();
            
            // The path becomes \\.\root\cimv2 for the default and \\NAME\root\cimv2 otherwise,
            // with computerName used as given.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect throws on an unreachable host or denied access, so those cases never come
            // back as an empty list.
            scope.Connect();
            string query = "select * from Win32_PerfRawData_Counters_HyperVVirtualMachineBus";
            // Skips the where clause for null or empty. Otherwise the filter text goes in
            // verbatim, so string values inside it need WQL quoting by the caller.
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // Minutes sit in the middle TimeSpan argument, so a connectTimeout of 5 means a
            // five-minute limit.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Each object from Get is wrapped in turn, keeping the searcher's order.
            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new Win32_PerfRawData_Counters_HyperVVirtualMachineBus(obj));
            }
            
            return instances;
        }        
    }
}

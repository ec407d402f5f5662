/*
 * Wraps WMI instances of the raw Hyper-V virtual switch processor performance class, with one
 * typed proxy per property reading or writing the wrapped ManagementObject by name. GetInstances
 * connects to root\cimv2 on the chosen machine, runs a WQL select with an optional where clause,
 * and wraps each result. Unlike a formatted class, raw values come as sampled, so turning them
 * into rates is left to the caller using the Timestamp_ and Frequency_ pairs. The searcher and
 * result collection are disposed inside using blocks once every object has been wrapped.
 */
using System;
using System.Management;
using System.ComponentModel;
using System.Collections.Generic;

namespace MelvoTro.root.cimv2
{
    public class Win32_PerfRawData_NvspSwitchProcStats_HyperVVirtualSwitchProcessor
    {
        /// <summary>
        /// Every proxy dereferences this object, so it must be non-null, and reassigning it
        /// retargets them all.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        #region Property Proxies
        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        /// <summary>
        /// To get elapsed time between two raw samples, divide the Timestamp_PerfTime difference by
        /// Frequency_PerfTime: a difference of 30,000,000 at a frequency of 10,000,000 is 3
        /// seconds.
        /// </summary>
        public UInt64? Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as UInt64?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }

        public UInt64? Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as UInt64?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }

        public UInt64? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as UInt64?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }

        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        /// <summary>
        /// As in every proxy here, the as-cast yields null for a missing value or any type other
        /// than UInt64, and never throws.
        /// </summary>
        public UInt64? NumberofTransmitCompletesPersec
        {
            get { return ManagementObject["NumberofTransmitCompletesPersec"] as UInt64?; }
            set { ManagementObject["NumberofTransmitCompletesPersec"] = value; }
        }

        public UInt64? NumberofVMQs
        {
            get { return ManagementObject["NumberofVMQs"] as UInt64?; }
            set { ManagementObject["NumberofVMQs"] = value; }
        }

        public UInt64? PacketsfromExternalPersec
        {
            get { return ManagementObject["PacketsfromExternalPersec"] as UInt64?; }
            set { ManagementObject["PacketsfromExternalPersec"] = value; }
        }

        public UInt64? PacketsfromInternalPersec
        {
            get { return ManagementObject["PacketsfromInternalPersec"] as UInt64?; }
            set { ManagementObject["PacketsfromInternalPersec"] = value; }
        }

        public UInt64? Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as UInt64?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }

        public UInt64? Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as UInt64?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }

        public UInt64? Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        #endregion



        /// <summary>
        /// No null check is made; a null argument fails on the first property access.
        /// </summary>
        public Win32_PerfRawData_NvspSwitchProcStats_HyperVVirtualSwitchProcessor(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a complete, possibly empty list. connectTimeout is in minutes, and filter is WQL
        /// condition text appended after "where" when it is neither null nor empty.
        /// </summary>
        public static IList<Win32_PerfRawData_NvspSwitchProcStats_HyperVVirtualSwitchProcessor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfRawData_NvspSwitchProcStats_HyperVVirtualSwitchProcessor> result = new List<Win32_PerfRawData_NvspSwitchProcStats_HyperVVirtualSwitchProcessor>();
            var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            string queryString = "select * from Win32_PerfRawData_NvspSwitchProcStats_HyperVVirtualSwitchProcessor";
            if (!String.IsNullOrEmpty(filter))
            {
                queryString = queryString + " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            // The using block disposes the searcher once the results have been copied into the
            // list.
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); //20 Minutes
                // The collection is disposed after the loop finishes, so enumeration must complete
                // inside this block.
                using (var collection = searcher.Get())
                {
                    foreach (ManagementObject mobj in collection)
                    {
                        result.Add(new Win32_PerfRawData_NvspSwitchProcStats_HyperVVirtualSwitchProcessor(mobj));
                    }
                }
            }
            return result;
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;
using System.Linq;

namespace MelvoTro.root.cimv2
{
    public class Win32_PerfFormattedData_IdePerfProvider_HyperVVirtualIDEControllerEmulated
    {
        /// <summary>
        /// Shared by every accessor; it must be non-null before any property is touched, or the
        /// indexer call throws NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public String Caption
        {
            // String properties use as String, so a missing value comes back as null rather than
            // throwing.
            get { return ManagementObject["Caption"] as String; }
            set { ManagementObject["Caption"] = value; }
        }
        public String Description
        {
            get { return ManagementObject["Description"] as String; }
            set { ManagementObject["Description"] = value; }
        }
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
        public String Name
        {
            get { return ManagementObject["Name"] as String; }
            set { ManagementObject["Name"] = value; }
        }
        public UInt64? ReadBytesPersec
        {
            // Returns null when the value is absent or boxed as something other than UInt64, for
            // example a string.
            get { return ManagementObject["ReadBytesPersec"] as UInt64?; }
            set { ManagementObject["ReadBytesPersec"] = value; }
        }
        public UInt64? ReadSectorsPersec
        {
            get { return ManagementObject["ReadSectorsPersec"] as UInt64?; }
            set { ManagementObject["ReadSectorsPersec"] = value; }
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
        public UInt64? WriteBytesPersec
        {
            get { return ManagementObject["WriteBytesPersec"] as UInt64?; }
            set { ManagementObject["WriteBytesPersec"] = value; }
        }
        public UInt64? WrittenSectorsPersec
        {
            get { return ManagementObject["WrittenSectorsPersec"] as UInt64?; }
            set { ManagementObject["WrittenSectorsPersec"] = value; }
        }

        /// <summary>
        /// Keeps obj as passed with no check, so a null object only fails on the first accessor
        /// call.
        /// </summary>
        public Win32_PerfFormattedData_IdePerfProvider_HyperVVirtualIDEControllerEmulated(ManagementObject obj) : base()
        { ManagementObject = obj; }
        /// <summary>
        /// Each call opens its own connection and returns a new list; zero matches give an empty
        /// list, and any connect or query failure propagates as an exception.
        /// </summary>
        public static IList<Win32_PerfFormattedData_IdePerfProvider_HyperVVirtualIDEControllerEmulated> GetInstances(
             string computerName = ".",
             string filter = "",
             int connectTimeout = 20)
        {
            List<Win32_PerfFormattedData_IdePerfProvider_HyperVVirtualIDEControllerEmulated> instances = new List<Win32_PerfFormattedData_IdePerfProvider_HyperVVirtualIDEControllerEmulated>();
            // With the default "." the path is \\.\root\cimv2, meaning the local machine.
            ManagementScope managementScope = new ManagementScope(String.Format(@"\\{0}\root\cimv2", computerName));
            managementScope.Connect();

            string query = "select * from Win32_PerfFormattedData_IdePerfProvider_HyperVVirtualIDEControllerEmulated";

            if (!String.IsNullOrEmpty(filter))
            {
                // The filter text goes into the query unchanged after " where ", so it must be
                // valid WQL on its own.
                query = query + " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(managementScope, objectQuery);
            // The middle TimeSpan argument is minutes, so connectTimeout 20 means a 20-minute
            // limit for this search; Connect above is not bound by it.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject item in searcher.Get())
            {
                instances.Add(new Win32_PerfFormattedData_IdePerfProvider_HyperVVirtualIDEControllerEmulated(item));
            }
            return instances;
        }
    }
}

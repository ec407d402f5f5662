/*
 * Wraps instances of the WMI class Win32_PerfFormattedData_PerfOS_Objects and exposes its Events,
 * Mutexes, Processes, Sections, Semaphores and Threads counts as nullable typed properties.
 * GetInstances builds the namespace path and a WQL select with an optional where clause, then runs
 * it against root\cimv2 on the chosen machine. It wraps each returned object in a new instance, in
 * enumeration order. Every property reads or writes the wrapped ManagementObject by name, so
 * values are fetched from it on each access rather than stored in the wrapper.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;

    public class Win32_PerfFormattedData_PerfOS_Objects
    {
        /// <summary>
        /// All properties depend on this being non-null; the constructor sets it from the object
        /// passed in. Reassigning it redirects every property to another instance.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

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

        public UInt32? Events
        {
            // A null result means the value was null or was boxed as a type other than UInt32,
            // because an as-cast does not convert between numeric types.
            get { return ManagementObject["Events"] as UInt32?; }
            // Assigning updates only the local ManagementObject. This class never calls Put, so
            // WMI does not see the change.
            set { ManagementObject["Events"] = value; }
        }

        /// <summary>
        /// The Frequency_ and Timestamp_ properties are passed through unchanged; no arithmetic is
        /// done with them here.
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

        public UInt32? Mutexes
        {
            get { return ManagementObject["Mutexes"] as UInt32?; }
            set { ManagementObject["Mutexes"] = value; }
        }

        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        public UInt32? Processes
        {
            get { return ManagementObject["Processes"] as UInt32?; }
            set { ManagementObject["Processes"] = value; }
        }

        public UInt32? Sections
        {
            get { return ManagementObject["Sections"] as UInt32?; }
            set { ManagementObject["Sections"] = value; }
        }

        public UInt32? Semaphores
        {
            get { return ManagementObject["Semaphores"] as UInt32?; }
            set { ManagementObject["Semaphores"] = value; }
        }

        public UInt32? Threads
        {
            get { return ManagementObject["Threads"] as UInt32?; }
            set { ManagementObject["Threads"] = value; }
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

        /// <summary>
        /// Constructor
        /// </summary>
        public Win32_PerfFormattedData_PerfOS_Objects(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Win32_PerfFormattedData_PerfOS_Objects> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retval = new List<Win32_PerfFormattedData_PerfOS_Objects>();
            
            // A computerName of "." yields \\.\root\cimv2 on the local machine; any other name is
            // placed between the leading backslashes. Exceptions from Connect reach the caller,
            // since nothing here catches them.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            
            var selectStr = "select * from Win32_PerfFormattedData_PerfOS_Objects";
            // The filter is appended verbatim after " where ". For example, "Processes > 100"
            // produces "select * from Win32_PerfFormattedData_PerfOS_Objects where Processes >
            // 100". A null or empty filter selects every instance.
            if (!string.IsNullOrEmpty(filter))
                selectStr = selectStr + " where " + filter;
            
            ObjectQuery objQuery = new ObjectQuery(selectStr);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objQuery);
            // The middle TimeSpan argument is minutes, so connectTimeout is in minutes, and the
            // default of 20 allows 20 minutes for the query.
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
            
            var objectCollection = searcher.Get();
            // Each result is wrapped in enumeration order. With no matches the loop does not run,
            // and an empty, non-null list is returned.
            foreach(var o in objectCollection)
            {
                // Any element that is not a ManagementObject becomes null through the as-cast, and
                // a wrapper holding null is added anyway.
                var item = new Win32_PerfFormattedData_PerfOS_Objects(o as ManagementObject);
                retval.Add(item);
            }

            return retval;
        }
    }
}

/*
 * Wraps instances of the WMI class Win32_PerfRawData_PerfOS_NUMANodeMemory and exposes per-node
 * memory values in raw form as nullable typed properties. GetInstances connects to root\cimv2 on a
 * local or named machine, queries the class with an optional where clause, and wraps each returned
 * object. Every property reads or writes the wrapped ManagementObject by name, so the wrapper adds
 * no state beyond that one reference.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;

    public class Win32_PerfRawData_PerfOS_NUMANodeMemory
    {
        /// <summary>
        /// Must be non-null before any property is read or written; the constructor assigns it from
        /// its argument.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// This class types AvailableMBytes as UInt32?, whereas the raw Memory class types its
        /// AvailableMBytes as UInt64?. The getter here returns null unless the boxed value is
        /// exactly UInt32.
        /// </summary>
        public UInt32? AvailableMBytes
        {
            get { return ManagementObject["AvailableMBytes"] as UInt32?; }
            // Only the in-memory object changes. No Put call is made, so WMI keeps its own value.
            set { ManagementObject["AvailableMBytes"] = value; }
        }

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

        public UInt32? FreeAndZeroPageListMBytes
        {
            get { return ManagementObject["FreeAndZeroPageListMBytes"] as UInt32?; }
            set { ManagementObject["FreeAndZeroPageListMBytes"] = value; }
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

        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        /// <summary>
        /// The standby, free-and-zero and total megabyte values are read independently, and this
        /// class neither adds nor compares them.
        /// </summary>
        public UInt32? StandbyListMBytes
        {
            get { return ManagementObject["StandbyListMBytes"] as UInt32?; }
            set { ManagementObject["StandbyListMBytes"] = value; }
        }

        /// <summary>
        /// Timestamps and frequencies are passed through as they come; any elapsed-time or rate
        /// arithmetic is left to callers.
        /// </summary>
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

        public UInt32? TotalMBytes
        {
            get { return ManagementObject["TotalMBytes"] as UInt32?; }
            set { ManagementObject["TotalMBytes"] = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public Win32_PerfRawData_PerfOS_NUMANodeMemory(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Win32_PerfRawData_PerfOS_NUMANodeMemory> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retval = new List<Win32_PerfRawData_PerfOS_NUMANodeMemory>();
            
            // A computerName of "." gives \\.\root\cimv2 on the local machine. Connect throws on
            // failure, and the exception is not caught here.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            
            var selectStr = "select * from Win32_PerfRawData_PerfOS_NUMANodeMemory";
            // The filter becomes the where clause verbatim. For example, "Name = '0'" gives
            // "select * from Win32_PerfRawData_PerfOS_NUMANodeMemory where Name = '0'". A null or
            // empty filter means no where clause.
            if (!string.IsNullOrEmpty(filter))
                selectStr = selectStr + " where " + filter;
            
            ObjectQuery objQuery = new ObjectQuery(selectStr);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objQuery))
            {
                // connectTimeout lands in the minutes slot of TimeSpan, so the default 20 means 20
                // minutes for the query.
                searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
                
                // The collection and the searcher are released when these blocks end, after all
                // results are wrapped. No matches yield an empty list.
                using (var objectCollection = searcher.Get())
                {
                    foreach(var o in objectCollection)
                    {
                        // Non-ManagementObject elements become null via the as-cast, and the
                        // wrapper is still added.
                        var item = new Win32_PerfRawData_PerfOS_NUMANodeMemory(o as ManagementObject);
                        retval.Add(item);
                    }
                }
            }

            return retval;
        }
    }
}

/*
 * Wraps each WMI instance of the formatted thermal-zone performance class in root\cimv2 in a typed
 * object whose properties read and write the underlying ManagementObject by property name.
 * GetInstances connects to a machine, runs a WQL select with an optional where clause, and wraps
 * each returned object. The constructor only stores the object, so every property access goes
 * straight to that one shared ManagementObject. Reads cast with `as`, so a null or differently
 * typed value comes back as null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
   /// <summary>
   /// Keeps no copy of any counter: the wrapped ManagementObject is the only store, and swapping it
   /// through the public setter changes what every property returns.
   /// </summary>
   public class Win32_PerfFormattedData_Counters_ThermalZoneInformation
    {
        /// <summary>
        /// System.Management.ManagementObject that is Win32_PerfFormattedData_Counters_ThermalZoneInformation
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }


                /// <summary>
                /// A null WMI value reads as null; the setter changes only the in-memory object,
                /// and nothing in this class sends the change back to WMI.
                /// </summary>
                public string Caption {
                    get { return ManagementObject["Caption"] as string; }
                    set { ManagementObject["Caption"] = value;}
                }
                public string Description {
                    get { return ManagementObject["Description"] as string; }
                    set { ManagementObject["Description"] = value;}
                }
                /// <summary>
                /// The `as` cast does no numeric conversion, so only a value boxed as UInt64 is
                /// returned; any other boxed type reads as null.
                /// </summary>
                public UInt64? Frequency_Object {
                    get { return ManagementObject["Frequency_Object"] as UInt64?; }
                    set { ManagementObject["Frequency_Object"] = value;}
                }
                public UInt64? Frequency_PerfTime {
                    get { return ManagementObject["Frequency_PerfTime"] as UInt64?; }
                    set { ManagementObject["Frequency_PerfTime"] = value;}
                }
                public UInt64? Frequency_Sys100NS {
                    get { return ManagementObject["Frequency_Sys100NS"] as UInt64?; }
                    set { ManagementObject["Frequency_Sys100NS"] = value;}
                }
                public string Name {
                    get { return ManagementObject["Name"] as string; }
                    set { ManagementObject["Name"] = value;}
                }
                /// <summary>
                /// The 32-bit counters follow the same rule: only a boxed UInt32 survives the cast,
                /// and assigning null stores null.
                /// </summary>
                public UInt32? PercentPassiveLimit {
                    get { return ManagementObject["PercentPassiveLimit"] as UInt32?; }
                    set { ManagementObject["PercentPassiveLimit"] = value;}
                }
                public UInt32? Temperature {
                    get { return ManagementObject["Temperature"] as UInt32?; }
                    set { ManagementObject["Temperature"] = value;}
                }
                public UInt32? ThrottleReasons {
                    get { return ManagementObject["ThrottleReasons"] as UInt32?; }
                    set { ManagementObject["ThrottleReasons"] = value;}
                }
                public UInt64? Timestamp_Object {
                    get { return ManagementObject["Timestamp_Object"] as UInt64?; }
                    set { ManagementObject["Timestamp_Object"] = value;}
                }
                public UInt64? Timestamp_PerfTime {
                    get { return ManagementObject["Timestamp_PerfTime"] as UInt64?; }
                    set { ManagementObject["Timestamp_PerfTime"] = value;}
                }
                public UInt64? Timestamp_Sys100NS {
                    get { return ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
                    set { ManagementObject["Timestamp_Sys100NS"] = value;}
                }

        /// <summary>
        /// Instantiate a new instance of Win32_PerfFormattedData_Counters_ThermalZoneInformation class
        /// </summary>
        /// <param name="obj">System.Management.ManagementObject that is Win32_PerfFormattedData_Counters_ThermalZoneInformation class </param>
        public Win32_PerfFormattedData_Counters_ThermalZoneInformation(System.Management.ManagementObject obj)
        {
            // There is no null check, so a null obj is accepted here and every later property
            // access throws NullReferenceException.
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Returns a new list on each call, empty rather than null when nothing matches; connection
        /// and query failures surface as exceptions.
        /// </summary>
        public static IList<Win32_PerfFormattedData_Counters_ThermalZoneInformation> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfFormattedData_Counters_ThermalZoneInformation> resultList = new List<Win32_PerfFormattedData_Counters_ThermalZoneInformation>();

            // The path is \\computerName\root\cimv2, so the default "." gives \\.\root\cimv2, the
            // local machine.
            System.Management.ManagementScope scope =
               new System.Management.ManagementScope(
                  "\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();

            string cimClass = "select * from Win32_PerfFormattedData_Counters_ThermalZoneInformation";
            // The filter is appended as raw WQL: "Name = 'z'" yields "select * from
            // Win32_PerfFormattedData_Counters_ThermalZoneInformation where Name = 'z'", while
            // null or empty leaves the query unfiltered.
            if (!string.IsNullOrEmpty(filter))
            {
               cimClass += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(cimClass);
            System.Management.ManagementObjectSearcher searcher =
               new System.Management.ManagementObjectSearcher(scope, query);
            // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so the
            // default 20 is twenty minutes; it is set on the searcher, after Connect has already
            // run.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject queryObj in searcher.Get())
            {
                resultList.Add(new Win32_PerfFormattedData_Counters_ThermalZoneInformation(queryObj));
            }

            return resultList;
        }

    }
}

/*
 * Presents each WMI instance of the raw WFP performance class in root\cimv2 as a typed object
 * backed by the ManagementObject it came from. GetInstances connects to the target machine, runs a
 * WQL select with an optional where clause, and wraps every result. The searcher and the
 * collection are disposed through using blocks. Properties read and write the shared
 * ManagementObject by name, and `as` casts turn null or differently boxed values into null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
   /// <summary>
   /// Holds only the ManagementObject reference, which every property reads and writes directly.
   /// </summary>
   public class Win32_PerfRawData_Counters_WFP
    {
        /// <summary>
        /// System.Management.ManagementObject that is Win32_PerfRawData_Counters_WFP
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }


                /// <summary>
                /// A null WMI value reads as null; the setter changes the local object only.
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
                /// Only values boxed as UInt64 are returned; `as` performs no conversion from other
                /// numeric types.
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
                /// ProviderCount is a raw reading from one sample and reads as null unless the
                /// stored value is a boxed UInt32.
                /// </summary>
                public UInt32? ProviderCount {
                    get { return ManagementObject["ProviderCount"] as UInt32?; }
                    set { ManagementObject["ProviderCount"] = value;}
                }
                public UInt64? Timestamp_Object {
                    get { return ManagementObject["Timestamp_Object"] as UInt64?; }
                    set { ManagementObject["Timestamp_Object"] = value;}
                }
                /// <summary>
                /// Dividing a Timestamp_PerfTime difference by Frequency_PerfTime gives elapsed
                /// seconds, so 40,000,000 ticks at 10,000,000 per second is 4 seconds.
                /// </summary>
                public UInt64? Timestamp_PerfTime {
                    get { return ManagementObject["Timestamp_PerfTime"] as UInt64?; }
                    set { ManagementObject["Timestamp_PerfTime"] = value;}
                }
                public UInt64? Timestamp_Sys100NS {
                    get { return ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
                    set { ManagementObject["Timestamp_Sys100NS"] = value;}
                }

        /// <summary>
        /// Instantiate a new instance of Win32_PerfRawData_Counters_WFP class
        /// </summary>
        /// <param name="obj">System.Management.ManagementObject that is Win32_PerfRawData_Counters_WFP class </param>
        public Win32_PerfRawData_Counters_WFP(System.Management.ManagementObject obj)
        {
            // No null check: a null obj leads to NullReferenceException on the first property
            // access.
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Returns a fresh list per call, empty rather than null when nothing matches; exceptions
        /// from Connect or the query propagate.
        /// </summary>
        public static IList<Win32_PerfRawData_Counters_WFP> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfRawData_Counters_WFP> resultList = new List<Win32_PerfRawData_Counters_WFP>();

            System.Management.ManagementScope scope =
               new System.Management.ManagementScope(
                  "\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();

            string cimClass = "select * from Win32_PerfRawData_Counters_WFP";
            // The filter is used as the where clause verbatim: "Name = 'w'" gives "select * from
            // Win32_PerfRawData_Counters_WFP where Name = 'w'".
            if (!string.IsNullOrEmpty(filter))
            {
               cimClass += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(cimClass);
            using (System.Management.ManagementObjectSearcher searcher =
               new System.Management.ManagementObjectSearcher(scope, query))
            {
                // connectTimeout fills the minutes argument of TimeSpan, so 20 means twenty
                // minutes on the searcher, set after Connect has already run.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // Objects are wrapped while the collection is open; the returned list remains
                // after both using blocks dispose their resources.
                using (System.Management.ManagementObjectCollection results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject queryObj in results)
                    {
                        resultList.Add(new Win32_PerfRawData_Counters_WFP(queryObj));
                    }
                }
            }

            return resultList;
        }

    }
}

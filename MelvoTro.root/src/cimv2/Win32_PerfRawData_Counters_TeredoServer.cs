/*
 * Wraps each WMI instance of the raw Teredo server performance class in root\cimv2 as a typed
 * object whose properties index the underlying ManagementObject by name. GetInstances opens a
 * scope on the given machine, runs a WQL select with an optional where clause, and wraps each
 * result. The searcher and the collection are each disposed through using blocks. Raw counters are
 * unprocessed values, so a caller who needs a rate takes two samples and divides the counter
 * difference by the elapsed time derived from the timestamp and frequency fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
   /// <summary>
   /// Every property reads and writes this single ManagementObject, so the object handed to the
   /// constructor is the only data source.
   /// </summary>
   public class Win32_PerfRawData_Counters_TeredoServer
    {
        /// <summary>
        /// System.Management.ManagementObject that is Win32_PerfRawData_Counters_TeredoServer
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }


                /// <summary>
                /// Returns null when WMI holds no value; assignments update only the local
                /// ManagementObject.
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
                /// Frequency_PerfTime gives ticks per second for Timestamp_PerfTime; only values
                /// boxed as UInt64 survive the `as` cast.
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
                /// <summary>
                /// The error counters are separate raw readings; nothing in this class checks that
                /// they add up to any total.
                /// </summary>
                public UInt32? InTeredoServerErrorPacketsAuthenticationError {
                    get { return ManagementObject["InTeredoServerErrorPacketsAuthenticationError"] as UInt32?; }
                    set { ManagementObject["InTeredoServerErrorPacketsAuthenticationError"] = value;}
                }
                public UInt32? InTeredoServerErrorPacketsDestinationError {
                    get { return ManagementObject["InTeredoServerErrorPacketsDestinationError"] as UInt32?; }
                    set { ManagementObject["InTeredoServerErrorPacketsDestinationError"] = value;}
                }
                public UInt32? InTeredoServerErrorPacketsHeaderError {
                    get { return ManagementObject["InTeredoServerErrorPacketsHeaderError"] as UInt32?; }
                    set { ManagementObject["InTeredoServerErrorPacketsHeaderError"] = value;}
                }
                public UInt32? InTeredoServerErrorPacketsSourceError {
                    get { return ManagementObject["InTeredoServerErrorPacketsSourceError"] as UInt32?; }
                    set { ManagementObject["InTeredoServerErrorPacketsSourceError"] = value;}
                }
                /// <summary>
                /// Only a value boxed as UInt32 is returned here; a missing value or any other
                /// boxed type reads as null.
                /// </summary>
                public UInt32? InTeredoServerErrorPacketsTotal {
                    get { return ManagementObject["InTeredoServerErrorPacketsTotal"] as UInt32?; }
                    set { ManagementObject["InTeredoServerErrorPacketsTotal"] = value;}
                }
                public UInt32? InTeredoServerSuccessPacketsBubbles {
                    get { return ManagementObject["InTeredoServerSuccessPacketsBubbles"] as UInt32?; }
                    set { ManagementObject["InTeredoServerSuccessPacketsBubbles"] = value;}
                }
                public UInt32? InTeredoServerSuccessPacketsEcho {
                    get { return ManagementObject["InTeredoServerSuccessPacketsEcho"] as UInt32?; }
                    set { ManagementObject["InTeredoServerSuccessPacketsEcho"] = value;}
                }
                public UInt32? InTeredoServerSuccessPacketsRSPrimary {
                    get { return ManagementObject["InTeredoServerSuccessPacketsRSPrimary"] as UInt32?; }
                    set { ManagementObject["InTeredoServerSuccessPacketsRSPrimary"] = value;}
                }
                public UInt32? InTeredoServerSuccessPacketsRSSecondary {
                    get { return ManagementObject["InTeredoServerSuccessPacketsRSSecondary"] as UInt32?; }
                    set { ManagementObject["InTeredoServerSuccessPacketsRSSecondary"] = value;}
                }
                public UInt32? InTeredoServerSuccessPacketsTotal {
                    get { return ManagementObject["InTeredoServerSuccessPacketsTotal"] as UInt32?; }
                    set { ManagementObject["InTeredoServerSuccessPacketsTotal"] = value;}
                }
                /// <summary>
                /// Like every raw counter here, this is a cumulative reading from one sample, not a
                /// per-interval figure.
                /// </summary>
                public UInt32? InTeredoServerTotalPacketsSuccessError {
                    get { return ManagementObject["InTeredoServerTotalPacketsSuccessError"] as UInt32?; }
                    set { ManagementObject["InTeredoServerTotalPacketsSuccessError"] = value;}
                }
                /// <summary>
                /// Despite the name, the raw value is a running count: with two samples of 500 and
                /// 800 taken 30,000,000 PerfTime ticks apart at a Frequency_PerfTime of 10,000,000,
                /// the elapsed time is 3 seconds, giving (800 - 500) / 3 = 100 per second.
                /// </summary>
                public UInt32? InTeredoServerTotalPacketsSuccessErrorPersec {
                    get { return ManagementObject["InTeredoServerTotalPacketsSuccessErrorPersec"] as UInt32?; }
                    set { ManagementObject["InTeredoServerTotalPacketsSuccessErrorPersec"] = value;}
                }
                public string Name {
                    get { return ManagementObject["Name"] as string; }
                    set { ManagementObject["Name"] = value;}
                }
                /// <summary>
                /// The outbound counters come from the same instance and sample as the inbound
                /// ones, so they share the timestamps below.
                /// </summary>
                public UInt32? OutTeredoServerRAPrimary {
                    get { return ManagementObject["OutTeredoServerRAPrimary"] as UInt32?; }
                    set { ManagementObject["OutTeredoServerRAPrimary"] = value;}
                }
                public UInt32? OutTeredoServerRASecondary {
                    get { return ManagementObject["OutTeredoServerRASecondary"] as UInt32?; }
                    set { ManagementObject["OutTeredoServerRASecondary"] = value;}
                }
                public UInt64? Timestamp_Object {
                    get { return ManagementObject["Timestamp_Object"] as UInt64?; }
                    set { ManagementObject["Timestamp_Object"] = value;}
                }
                /// <summary>
                /// Dividing the difference between two Timestamp_PerfTime readings by
                /// Frequency_PerfTime gives elapsed seconds; for example, 20,000,000 ticks at
                /// 10,000,000 per second is 2 seconds.
                /// </summary>
                public UInt64? Timestamp_PerfTime {
                    get { return ManagementObject["Timestamp_PerfTime"] as UInt64?; }
                    set { ManagementObject["Timestamp_PerfTime"] = value;}
                }
                /// <summary>
                /// Counts 100-nanosecond units, so a difference of 10,000,000 between two samples
                /// is one second.
                /// </summary>
                public UInt64? Timestamp_Sys100NS {
                    get { return ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
                    set { ManagementObject["Timestamp_Sys100NS"] = value;}
                }

        /// <summary>
        /// Instantiate a new instance of Win32_PerfRawData_Counters_TeredoServer class
        /// </summary>
        /// <param name="obj">System.Management.ManagementObject that is Win32_PerfRawData_Counters_TeredoServer class </param>
        public Win32_PerfRawData_Counters_TeredoServer(System.Management.ManagementObject obj)
        {
            // Stores obj without checking it; a null here makes every property throw
            // NullReferenceException later.
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Returns a new list per call, empty rather than null when nothing matches; connection and
        /// query errors propagate to the caller.
        /// </summary>
        public static IList<Win32_PerfRawData_Counters_TeredoServer> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfRawData_Counters_TeredoServer> resultList = new List<Win32_PerfRawData_Counters_TeredoServer>();

            System.Management.ManagementScope scope =
               new System.Management.ManagementScope(
                  "\\\\" + computerName + "\\root\\cimv2");
            // The connection is made before the query string exists, so a failure to reach the
            // host is reported first.
            scope.Connect();

            string cimClass = "select * from Win32_PerfRawData_Counters_TeredoServer";
            // The filter becomes the where clause verbatim: "Name = 'r'" gives "select * from
            // Win32_PerfRawData_Counters_TeredoServer where Name = 'r'"; null or empty means no
            // filter.
            if (!string.IsNullOrEmpty(filter))
            {
               cimClass += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(cimClass);
            // Wrapping the searcher in using means it is disposed on every exit path, including
            // exceptions thrown during enumeration.
            using (System.Management.ManagementObjectSearcher searcher =
               new System.Management.ManagementObjectSearcher(scope, query))
            {
                // connectTimeout sits in the minutes position of TimeSpan, so the default 20 gives
                // a twenty-minute timeout for this search, not for Connect.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (System.Management.ManagementObjectCollection results = searcher.Get())
                {
                    // Each object is wrapped and added while the collection is still open; the
                    // list outlives both using blocks.
                    foreach (System.Management.ManagementObject queryObj in results)
                    {
                        resultList.Add(new Win32_PerfRawData_Counters_TeredoServer(queryObj));
                    }
                }
            }

            return resultList;
        }

    }
}

/*
 * Gives typed access to each WMI instance of the formatted WFPv4 performance class in root\cimv2
 * by wrapping the ManagementObject that WMI returns. GetInstances connects a scope to the named
 * machine, runs a WQL select with an optional where clause, and wraps each object while
 * enumerating. The searcher and the result collection are disposed once enumeration ends. Every
 * property reads or writes the one wrapped ManagementObject by name, and `as` casts turn null or
 * differently boxed values into null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
   /// <summary>
   /// Holds a single mutable reference; reassigning ManagementObject redirects all of the counter
   /// properties below to the new instance.
   /// </summary>
   public class Win32_PerfFormattedData_Counters_WFPv4
    {
        /// <summary>
        /// System.Management.ManagementObject that is Win32_PerfFormattedData_Counters_WFPv4
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }


                /// <summary>
                /// Both connection counts are single readings from one query; nothing here
                /// refreshes them, so reading twice returns the same stored value.
                /// </summary>
                public UInt32? ActiveInboundConnections {
                    get { return ManagementObject["ActiveInboundConnections"] as UInt32?; }
                    set { ManagementObject["ActiveInboundConnections"] = value;}
                }
                public UInt32? ActiveOutboundConnections {
                    get { return ManagementObject["ActiveOutboundConnections"] as UInt32?; }
                    set { ManagementObject["ActiveOutboundConnections"] = value;}
                }
                /// <summary>
                /// In the formatted classes WMI delivers already-calculated per-second values, so
                /// one sample is enough and no timestamp arithmetic is needed to read a rate.
                /// </summary>
                public UInt32? AllowedClassifiesPersec {
                    get { return ManagementObject["AllowedClassifiesPersec"] as UInt32?; }
                    set { ManagementObject["AllowedClassifiesPersec"] = value;}
                }
                public UInt32? BlockedBinds {
                    get { return ManagementObject["BlockedBinds"] as UInt32?; }
                    set { ManagementObject["BlockedBinds"] = value;}
                }
                /// <summary>
                /// Null in WMI reads as null; setting a value changes only the local object, and
                /// nothing here writes it back to WMI.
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
                /// The 64-bit frequency and timestamp fields return a value only when it is boxed
                /// as UInt64, since `as` performs no widening or narrowing.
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
                /// The inbound and outbound totals are separate properties; nothing in this class
                /// adds them together.
                /// </summary>
                public UInt32? InboundConnections {
                    get { return ManagementObject["InboundConnections"] as UInt32?; }
                    set { ManagementObject["InboundConnections"] = value;}
                }
                public UInt32? InboundConnectionsAllowedPersec {
                    get { return ManagementObject["InboundConnectionsAllowedPersec"] as UInt32?; }
                    set { ManagementObject["InboundConnectionsAllowedPersec"] = value;}
                }
                public UInt32? InboundConnectionsBlockedPersec {
                    get { return ManagementObject["InboundConnectionsBlockedPersec"] as UInt32?; }
                    set { ManagementObject["InboundConnectionsBlockedPersec"] = value;}
                }
                /// <summary>
                /// A discard counter boxed as any type other than UInt32 reads as null, the same as
                /// a missing value.
                /// </summary>
                public UInt32? InboundPacketsDiscardedPersec {
                    get { return ManagementObject["InboundPacketsDiscardedPersec"] as UInt32?; }
                    set { ManagementObject["InboundPacketsDiscardedPersec"] = value;}
                }
                public string Name {
                    get { return ManagementObject["Name"] as string; }
                    set { ManagementObject["Name"] = value;}
                }
                public UInt32? OutboundConnections {
                    get { return ManagementObject["OutboundConnections"] as UInt32?; }
                    set { ManagementObject["OutboundConnections"] = value;}
                }
                public UInt32? OutboundConnectionsAllowedPersec {
                    get { return ManagementObject["OutboundConnectionsAllowedPersec"] as UInt32?; }
                    set { ManagementObject["OutboundConnectionsAllowedPersec"] = value;}
                }
                public UInt32? OutboundConnectionsBlockedPersec {
                    get { return ManagementObject["OutboundConnectionsBlockedPersec"] as UInt32?; }
                    set { ManagementObject["OutboundConnectionsBlockedPersec"] = value;}
                }
                public UInt32? OutboundPacketsDiscardedPersec {
                    get { return ManagementObject["OutboundPacketsDiscardedPersec"] as UInt32?; }
                    set { ManagementObject["OutboundPacketsDiscardedPersec"] = value;}
                }
                public UInt32? PacketsDiscardedPersec {
                    get { return ManagementObject["PacketsDiscardedPersec"] as UInt32?; }
                    set { ManagementObject["PacketsDiscardedPersec"] = value;}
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
        /// Instantiate a new instance of Win32_PerfFormattedData_Counters_WFPv4 class
        /// </summary>
        /// <param name="obj">System.Management.ManagementObject that is Win32_PerfFormattedData_Counters_WFPv4 class </param>
        public Win32_PerfFormattedData_Counters_WFPv4(System.Management.ManagementObject obj)
        {
            // No validation: a null obj is stored, and every property access then throws
            // NullReferenceException.
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Each call connects anew and returns a fresh list; zero matches give an empty list, never
        /// null.
        /// </summary>
        public static IList<Win32_PerfFormattedData_Counters_WFPv4> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfFormattedData_Counters_WFPv4> resultList = new List<Win32_PerfFormattedData_Counters_WFPv4>();

            System.Management.ManagementScope scope =
               new System.Management.ManagementScope(
                  "\\\\" + computerName + "\\root\\cimv2");
            // Connect must succeed before the searcher is built; a failure raises an exception
            // from this line.
            scope.Connect();

            string cimClass = "select * from Win32_PerfFormattedData_Counters_WFPv4";
            // Null and empty filters both skip the where clause; otherwise the text is appended
            // verbatim, so "Name = 'q'" gives "select * from
            // Win32_PerfFormattedData_Counters_WFPv4 where Name = 'q'".
            if (!string.IsNullOrEmpty(filter))
            {
               cimClass += " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(cimClass);
            System.Management.ManagementObjectSearcher searcher =
               new System.Management.ManagementObjectSearcher(scope, query);
            // connectTimeout fills the minutes slot of TimeSpan(hours, minutes, seconds), so 20
            // sets a twenty-minute timeout on this search rather than on the earlier Connect.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // The timeout is set before the searcher enters the using block; from here on the
            // searcher is disposed when the block exits, even if enumeration throws.
            using (searcher)
            using (System.Management.ManagementObjectCollection results = searcher.Get())
            {
                // Get has already run the query; each object is wrapped in enumeration order and
                // added to the list before the collection is disposed.
                foreach (System.Management.ManagementObject queryObj in results)
                {
                    resultList.Add(new Win32_PerfFormattedData_Counters_WFPv4(queryObj));
                }
            }

            return resultList;
        }

    }
}

/*
 * Wraps one WMI instance of the formatted ICMP performance class so that each of its properties
 * can be read and assigned through a typed C# property. Every property reads or writes the entry
 * of the same name on the shared ManagementObject, so an instance works only once the constructor
 * or the ManagementObject setter has supplied a non-null object. The static GetInstances connects
 * to the root\cimv2 namespace of a machine and runs a WQL select over this class, with an optional
 * where clause. It wraps each returned object in a new instance of this class and collects them
 * into a list.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.ComponentModel;
    using System.Management;
    using System.Collections.Generic;

    public class Win32_PerfFormattedData_Tcpip_ICMP
    {
        /// <summary>
        /// Holds the wrapped WMI object behind every other property. It is public and settable, so
        /// assigning another object redirects all getters and setters to it. Leaving it null makes
        /// each of them throw a NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public string Caption
        {
            get
            {
                // The as cast yields null both when the property value is null and when it is
                // boxed as something other than a string, so callers cannot tell those two cases
                // apart.
                return ManagementObject["Caption"] as string;
            }

            set
            {
                // The indexer assignment changes the property value held by the wrapped object,
                // and a null value is stored as null.
                ManagementObject["Caption"] = value;
            }
        }
        public string Description
        {
            get
            {
                return ManagementObject["Description"] as string;
            }

            set
            {
                ManagementObject["Description"] = value;
            }
        }
        /// <summary>
        /// The Frequency_ and Timestamp_ properties are declared UInt64?, and each getter has to
        /// match that exact boxed type to return a value.
        /// </summary>
        public UInt64? Frequency_Object
        {
            get
            {
                // An as cast to UInt64? succeeds only when the boxed value is exactly a UInt64 or
                // null. A value boxed as UInt32, for example 1000u, gives null rather than 1000,
                // because as performs no numeric widening.
                return ManagementObject["Frequency_Object"] as UInt64?;
            }

            set
            {
                // Assigning a UInt64? boxes it: 5 becomes a boxed UInt64 holding 5, and a null
                // UInt64? becomes a null reference, so setting null stores null on the wrapped
                // object.
                ManagementObject["Frequency_Object"] = value;
            }
        }
        public UInt64? Frequency_PerfTime
        {
            get
            {
                return ManagementObject["Frequency_PerfTime"] as UInt64?;
            }

            set
            {
                ManagementObject["Frequency_PerfTime"] = value;
            }
        }
        public UInt64? Frequency_Sys100NS
        {
            get
            {
                return ManagementObject["Frequency_Sys100NS"] as UInt64?;
            }

            set
            {
                ManagementObject["Frequency_Sys100NS"] = value;
            }
        }
        /// <summary>
        /// The counters declared UInt32? return a value only when the property is boxed as a 32-bit
        /// unsigned integer. A null property reads back as null, not as zero.
        /// </summary>
        public UInt32? MessagesOutboundErrors
        {
            get
            {
                return ManagementObject["MessagesOutboundErrors"] as UInt32?;
            }

            set
            {
                ManagementObject["MessagesOutboundErrors"] = value;
            }
        }
        /// <summary>
        /// This getter does no rate calculation of its own; it returns the value the wrapped object
        /// holds, unchanged.
        /// </summary>
        public UInt32? MessagesPersec
        {
            get
            {
                return ManagementObject["MessagesPersec"] as UInt32?;
            }

            set
            {
                ManagementObject["MessagesPersec"] = value;
            }
        }
        public UInt32? MessagesReceivedErrors
        {
            get
            {
                return ManagementObject["MessagesReceivedErrors"] as UInt32?;
            }

            set
            {
                ManagementObject["MessagesReceivedErrors"] = value;
            }
        }
        public UInt32? MessagesReceivedPersec
        {
            get
            {
                return ManagementObject["MessagesReceivedPersec"] as UInt32?;
            }

            set
            {
                ManagementObject["MessagesReceivedPersec"] = value;
            }
        }
        public UInt32? MessagesSentPersec
        {
            get
            {
                return ManagementObject["MessagesSentPersec"] as UInt32?;
            }

            set
            {
                ManagementObject["MessagesSentPersec"] = value;
            }
        }
        public string Name
        {
            get
            {
                return ManagementObject["Name"] as string;
            }

            set
            {
                ManagementObject["Name"] = value;
            }
        }
        public UInt32? ReceivedAddressMask
        {
            get
            {
                return ManagementObject["ReceivedAddressMask"] as UInt32?;
            }

            set
            {
                ManagementObject["ReceivedAddressMask"] = value;
            }
        }
        public UInt32? ReceivedAddressMaskReply
        {
            get
            {
                return ManagementObject["ReceivedAddressMaskReply"] as UInt32?;
            }

            set
            {
                ManagementObject["ReceivedAddressMaskReply"] = value;
            }
        }
        public UInt32? ReceivedDestUnreachable
        {
            get
            {
                return ManagementObject["ReceivedDestUnreachable"] as UInt32?;
            }

            set
            {
                ManagementObject["ReceivedDestUnreachable"] = value;
            }
        }
        public UInt32? ReceivedEchoPersec
        {
            get
            {
                return ManagementObject["ReceivedEchoPersec"] as UInt32?;
            }

            set
            {
                ManagementObject["ReceivedEchoPersec"] = value;
            }
        }
        public UInt32? ReceivedEchoReplyPersec
        {
            get
            {
                return ManagementObject["ReceivedEchoReplyPersec"] as UInt32?;
            }

            set
            {
                ManagementObject["ReceivedEchoReplyPersec"] = value;
            }
        }
        public UInt32? ReceivedParameterProblem
        {
            get
            {
                return ManagementObject["ReceivedParameterProblem"] as UInt32?;
            }

            set
            {
                ManagementObject["ReceivedParameterProblem"] = value;
            }
        }
        public UInt32? ReceivedRedirectPersec
        {
            get
            {
                return ManagementObject["ReceivedRedirectPersec"] as UInt32?;
            }

            set
            {
                ManagementObject["ReceivedRedirectPersec"] = value;
            }
        }
        public UInt32? ReceivedSourceQuench
        {
            get
            {
                return ManagementObject["ReceivedSourceQuench"] as UInt32?;
            }

            set
            {
                ManagementObject["ReceivedSourceQuench"] = value;
            }
        }
        public UInt32? ReceivedTimeExceeded
        {
            get
            {
                return ManagementObject["ReceivedTimeExceeded"] as UInt32?;
            }

            set
            {
                ManagementObject["ReceivedTimeExceeded"] = value;
            }
        }
        public UInt32? ReceivedTimestampPersec
        {
            get
            {
                return ManagementObject["ReceivedTimestampPersec"] as UInt32?;
            }

            set
            {
                ManagementObject["ReceivedTimestampPersec"] = value;
            }
        }
        public UInt32? ReceivedTimestampReplyPersec
        {
            get
            {
                return ManagementObject["ReceivedTimestampReplyPersec"] as UInt32?;
            }

            set
            {
                ManagementObject["ReceivedTimestampReplyPersec"] = value;
            }
        }
        public UInt32? SentAddressMask
        {
            get
            {
                return ManagementObject["SentAddressMask"] as UInt32?;
            }

            set
            {
                ManagementObject["SentAddressMask"] = value;
            }
        }
        public UInt32? SentAddressMaskReply
        {
            get
            {
                return ManagementObject["SentAddressMaskReply"] as UInt32?;
            }

            set
            {
                ManagementObject["SentAddressMaskReply"] = value;
            }
        }
        public UInt32? SentDestinationUnreachable
        {
            get
            {
                return ManagementObject["SentDestinationUnreachable"] as UInt32?;
            }

            set
            {
                ManagementObject["SentDestinationUnreachable"] = value;
            }
        }
        public UInt32? SentEchoPersec
        {
            get
            {
                return ManagementObject["SentEchoPersec"] as UInt32?;
            }

            set
            {
                ManagementObject["SentEchoPersec"] = value;
            }
        }
        public UInt32? SentEchoReplyPersec
        {
            get
            {
                return ManagementObject["SentEchoReplyPersec"] as UInt32?;
            }

            set
            {
                ManagementObject["SentEchoReplyPersec"] = value;
            }
        }
        public UInt32? SentParameterProblem
        {
            get
            {
                return ManagementObject["SentParameterProblem"] as UInt32?;
            }

            set
            {
                ManagementObject["SentParameterProblem"] = value;
            }
        }
        public UInt32? SentRedirectPersec
        {
            get
            {
                return ManagementObject["SentRedirectPersec"] as UInt32?;
            }

            set
            {
                ManagementObject["SentRedirectPersec"] = value;
            }
        }
        public UInt32? SentSourceQuench
        {
            get
            {
                return ManagementObject["SentSourceQuench"] as UInt32?;
            }

            set
            {
                ManagementObject["SentSourceQuench"] = value;
            }
        }
        public UInt32? SentTimeExceeded
        {
            get
            {
                return ManagementObject["SentTimeExceeded"] as UInt32?;
            }

            set
            {
                ManagementObject["SentTimeExceeded"] = value;
            }
        }
        public UInt32? SentTimestampPersec
        {
            get
            {
                return ManagementObject["SentTimestampPersec"] as UInt32?;
            }

            set
            {
                ManagementObject["SentTimestampPersec"] = value;
            }
        }
        public UInt32? SentTimestampReplyPersec
        {
            get
            {
                return ManagementObject["SentTimestampReplyPersec"] as UInt32?;
            }

            set
            {
                ManagementObject["SentTimestampReplyPersec"] = value;
            }
        }
        public UInt64? Timestamp_Object
        {
            get
            {
                return ManagementObject["Timestamp_Object"] as UInt64?;
            }

            set
            {
                ManagementObject["Timestamp_Object"] = value;
            }
        }
        public UInt64? Timestamp_PerfTime
        {
            get
            {
                return ManagementObject["Timestamp_PerfTime"] as UInt64?;
            }

            set
            {
                ManagementObject["Timestamp_PerfTime"] = value;
            }
        }
        public UInt64? Timestamp_Sys100NS
        {
            get
            {
                return ManagementObject["Timestamp_Sys100NS"] as UInt64?;
            }

            set
            {
                ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }
        /// <summary>
        /// Stores obj without checking it. Passing null succeeds here and defers the failure to the
        /// first property access.
        /// </summary>
        public Win32_PerfFormattedData_Tcpip_ICMP(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // Enumerates all the WMI instances
public static IList<Win32_PerfFormattedData_Tcpip_ICMP> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
{
    // Each call builds a new list and returns it as IList. When no instance matches, the loop adds
    // nothing and an empty list comes back.
    var collection = new List<Win32_PerfFormattedData_Tcpip_ICMP>();

    // With the default computerName "." the path becomes \\.\root\cimv2 on the local machine,
    // while a host name such as srv01 gives \\srv01\root\cimv2.
    var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
    // Connecting explicitly makes a failed connection throw here, before any query runs.
    scope.Connect();
    // The filter is appended verbatim after where, so it must be a valid WQL condition. For filter
    // Name = 'x' the query is select * from Win32_PerfFormattedData_Tcpip_ICMP where Name = 'x',
    // and a null or empty filter leaves the query unfiltered.
    var path = new ObjectQuery("select * from Win32_PerfFormattedData_Tcpip_ICMP" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
    var searcher = new ManagementObjectSearcher(scope, path);
    // TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the argument counts
    // minutes and the default 20 gives 00:20:00. The limit applies to the search options, not to
    // the Connect call made above.
    searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

    // Get runs the query. Each returned object is wrapped in the order the collection yields it,
    // and the wrapper holds that same ManagementObject reference.
    foreach (ManagementObject obj in searcher.Get())
    {
        collection.Add(new Win32_PerfFormattedData_Tcpip_ICMP(obj));
    }
    return collection;
}
    }
}

/*
 * Wraps one WMI instance of the raw telephony performance class, exposing each property of the
 * underlying ManagementObject as a typed C# property that reads and writes the entry of the same
 * name. GetInstances connects to root\cimv2 on the given machine and selects the instances of this
 * class, with an optional WQL condition. It wraps each result and releases the searcher and the
 * result collection through using blocks once the list is filled.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.ComponentModel;
    using System.Management;
    using System.Collections.Generic;

    public class Win32_PerfRawData_TapiSrv_Telephony
    {
        /// <summary>
        /// Every property below indexes into this object, so it must be non-null before any of them
        /// is used.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public UInt32? ActiveLines
        {
            get
            {
                // A value boxed as any type other than UInt32 reads as null, just like a null
                // property. For example, a boxed UInt64 holding 7 returns null, not 7.
                return ManagementObject["ActiveLines"] as UInt32?;
            }

            set
            {
                // Boxing a UInt32? stores either a boxed UInt32 or null on the wrapped object. The
                // count is not range-checked here.
                ManagementObject["ActiveLines"] = value;
            }
        }
        public UInt32? ActiveTelephones
        {
            get
            {
                return ManagementObject["ActiveTelephones"] as UInt32?;
            }

            set
            {
                ManagementObject["ActiveTelephones"] = value;
            }
        }
        public string Caption
        {
            get
            {
                return ManagementObject["Caption"] as string;
            }

            set
            {
                ManagementObject["Caption"] = value;
            }
        }
        public UInt32? ClientApps
        {
            get
            {
                return ManagementObject["ClientApps"] as UInt32?;
            }

            set
            {
                ManagementObject["ClientApps"] = value;
            }
        }
        public UInt32? CurrentIncomingCalls
        {
            get
            {
                return ManagementObject["CurrentIncomingCalls"] as UInt32?;
            }

            set
            {
                ManagementObject["CurrentIncomingCalls"] = value;
            }
        }
        public UInt32? CurrentOutgoingCalls
        {
            get
            {
                return ManagementObject["CurrentOutgoingCalls"] as UInt32?;
            }

            set
            {
                ManagementObject["CurrentOutgoingCalls"] = value;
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
        public UInt64? Frequency_Object
        {
            get
            {
                return ManagementObject["Frequency_Object"] as UInt64?;
            }

            set
            {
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
        /// As raw data, this holds the counter value as WMI reports it, and the getter derives no
        /// per-second figure from it.
        /// </summary>
        public UInt32? IncomingcallsPersec
        {
            get
            {
                return ManagementObject["IncomingcallsPersec"] as UInt32?;
            }

            set
            {
                ManagementObject["IncomingcallsPersec"] = value;
            }
        }
        public UInt32? Lines
        {
            get
            {
                return ManagementObject["Lines"] as UInt32?;
            }

            set
            {
                ManagementObject["Lines"] = value;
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
        public UInt32? OutgoingCallsPersec
        {
            get
            {
                return ManagementObject["OutgoingCallsPersec"] as UInt32?;
            }

            set
            {
                ManagementObject["OutgoingCallsPersec"] = value;
            }
        }
        public UInt32? TelephoneDevices
        {
            get
            {
                return ManagementObject["TelephoneDevices"] as UInt32?;
            }

            set
            {
                ManagementObject["TelephoneDevices"] = value;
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
        /// The wrapper takes no copy: it shares obj, so changes made through either reference are
        /// visible through the other.
        /// </summary>
        public Win32_PerfRawData_TapiSrv_Telephony(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // Enumerates all the WMI instances
public static IList<Win32_PerfRawData_TapiSrv_Telephony> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
{
    // Returns a fresh list, which is empty when no instance matches the query.
    var collection = new List<Win32_PerfRawData_TapiSrv_Telephony>();

    // "." selects the local machine's root\cimv2 namespace, and any other value is placed in the
    // path as the host name.
    var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
    scope.Connect();
    // The filter goes in unchanged after where, so a condition such as Name = 'x' yields select *
    // from Win32_PerfRawData_TapiSrv_Telephony where Name = 'x'. An empty or null filter omits the
    // clause.
    var path = new ObjectQuery("select * from Win32_PerfRawData_TapiSrv_Telephony" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
    // The using block disposes the searcher once the results are copied into the list, and also
    // when an exception escapes the loop.
    using (var searcher = new ManagementObjectSearcher(scope, path))
    {
        // This TimeSpan constructor takes connectTimeout as minutes, so 20 means 00:20:00 for the
        // query. The earlier Connect call is not covered by it.
        searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

        // Disposing the result collection after the loop leaves the list intact, because the list
        // holds its own references to the wrapped objects.
        using (var results = searcher.Get())
        {
            foreach (ManagementObject obj in results)
            {
                collection.Add(new Win32_PerfRawData_TapiSrv_Telephony(obj));
            }
        }
    }
    return collection;
}
    }
}

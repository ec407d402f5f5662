/*
 * Wraps one instance of the WMI class Win32_PerfRawData_SMSvcHost3000_SMSvcHost3000 from
 * root\cimv2, exposing its uncooked counter values as nullable properties. GetInstances connects
 * to a machine, queries the class with an optional WQL where clause, and wraps every result.
 * Because the values are raw, a rate comes from two samples taken through GetInstances, combined
 * with the Timestamp_ and Frequency_ properties each sample carries. All properties read and write
 * the wrapped ManagementObject by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2 {
    /// <summary>
    /// Raw counters are the values before WMI converts them, so a single reading of a rate-type
    /// counter is not yet per-second data.
    /// </summary>
    public class Win32_PerfRawData_SMSvcHost3000_SMSvcHost3000 {
        /// <summary>
        /// Shared by every accessor below. If it is null, any property access throws
        /// NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public string Caption {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }
        public UInt32? ConnectionsAcceptedovernetpipe {
            // Yields null when WMI has no value or the boxed value is not a UInt32.
            get { return ManagementObject["ConnectionsAcceptedovernetpipe"] as UInt32?; }
            set { ManagementObject["ConnectionsAcceptedovernetpipe"] = value; }
        }
        public UInt32? ConnectionsAcceptedovernettcp {
            get { return ManagementObject["ConnectionsAcceptedovernettcp"] as UInt32?; }
            set { ManagementObject["ConnectionsAcceptedovernettcp"] = value; }
        }
        public UInt32? ConnectionsDispatchedovernetpipe {
            get { return ManagementObject["ConnectionsDispatchedovernetpipe"] as UInt32?; }
            set { ManagementObject["ConnectionsDispatchedovernetpipe"] = value; }
        }
        public UInt32? ConnectionsDispatchedovernettcp {
            get { return ManagementObject["ConnectionsDispatchedovernettcp"] as UInt32?; }
            set { ManagementObject["ConnectionsDispatchedovernettcp"] = value; }
        }
        public string Description {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        public UInt32? DispatchFailuresovernetpipe {
            get { return ManagementObject["DispatchFailuresovernetpipe"] as UInt32?; }
            set { ManagementObject["DispatchFailuresovernetpipe"] = value; }
        }
        public UInt32? DispatchFailuresovernettcp {
            get { return ManagementObject["DispatchFailuresovernettcp"] as UInt32?; }
            set { ManagementObject["DispatchFailuresovernettcp"] = value; }
        }
        public UInt64? Frequency_Object {
            // Ticks per second of the matching Timestamp_ value. For a rate-type counter: rate =
            // (value2 − value1) / ((Timestamp_PerfTime2 − Timestamp_PerfTime1) /
            // Frequency_PerfTime). For example, a counter rising from 100 to 400 while
            // Timestamp_PerfTime advances 3,000,000 with Frequency_PerfTime 1,000,000 gives 300 /
            // 3 = 100 per second.
            get { return ManagementObject["Frequency_Object"] as UInt64?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }
        public UInt64? Frequency_PerfTime {
            get { return ManagementObject["Frequency_PerfTime"] as UInt64?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        public UInt64? Frequency_Sys100NS {
            get { return ManagementObject["Frequency_Sys100NS"] as UInt64?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        public string Name {
            // The indexer throws ManagementException if the wrapped object's class has no such
            // property. It returns null only when the property exists without a value.
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        public UInt32? ProtocolFailuresovernetpipe {
            get { return ManagementObject["ProtocolFailuresovernetpipe"] as UInt32?; }
            set { ManagementObject["ProtocolFailuresovernetpipe"] = value; }
        }
        public UInt32? ProtocolFailuresovernettcp {
            get { return ManagementObject["ProtocolFailuresovernettcp"] as UInt32?; }
            set { ManagementObject["ProtocolFailuresovernettcp"] = value; }
        }
        public UInt32? RegistrationsActivefornetpipe {
            get { return ManagementObject["RegistrationsActivefornetpipe"] as UInt32?; }
            set { ManagementObject["RegistrationsActivefornetpipe"] = value; }
        }
        public UInt32? RegistrationsActivefornettcp {
            get { return ManagementObject["RegistrationsActivefornettcp"] as UInt32?; }
            set { ManagementObject["RegistrationsActivefornettcp"] = value; }
        }
        public UInt64? Timestamp_Object {
            get { return ManagementObject["Timestamp_Object"] as UInt64?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }
        public UInt64? Timestamp_PerfTime {
            // Only a difference between two samples means anything; it must be taken with the
            // Frequency_PerfTime from the same instance.
            get { return ManagementObject["Timestamp_PerfTime"] as UInt64?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        public UInt64? Timestamp_Sys100NS {
            get { return ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        public UInt32? UrisRegisteredfornetpipe {
            get { return ManagementObject["UrisRegisteredfornetpipe"] as UInt32?; }
            // Writing here changes the local object only. This class never calls Put, so the value
            // on the machine stays as it was.
            set { ManagementObject["UrisRegisteredfornetpipe"] = value; }
        }
        public UInt32? UrisRegisteredfornettcp {
            get { return ManagementObject["UrisRegisteredfornettcp"] as UInt32?; }
            set { ManagementObject["UrisRegisteredfornettcp"] = value; }
        }
        public UInt32? UrisUnregisteredfornetpipe {
            get { return ManagementObject["UrisUnregisteredfornetpipe"] as UInt32?; }
            set { ManagementObject["UrisUnregisteredfornetpipe"] = value; }
        }
        public UInt32? UrisUnregisteredfornettcp {
            get { return ManagementObject["UrisUnregisteredfornettcp"] as UInt32?; }
            set { ManagementObject["UrisUnregisteredfornettcp"] = value; }
        }

        /// <summary>
        /// No check is made that obj is non-null or belongs to this WMI class.
        /// </summary>
        public Win32_PerfRawData_SMSvcHost3000_SMSvcHost3000(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// The defaults query the local machine, with no filter and a 20-minute timeout on the
        /// search.
        /// </summary>
        public static IList<Win32_PerfRawData_SMSvcHost3000_SMSvcHost3000> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var data = new List<Win32_PerfRawData_SMSvcHost3000_SMSvcHost3000>();
            // The path is assembled as \\computerName\root\cimv2. For computerName "." that is
            // \\.\root\cimv2.
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            // An explicit Connect makes connection errors throw before the query is built.
            scope.Connect();
            string wmiQuery = "select * from Win32_PerfRawData_SMSvcHost3000_SMSvcHost3000";
            if (!string.IsNullOrEmpty(filter)) {
                // Null or empty skips this step. Otherwise the filter is appended as written, so
                // Name = 'x' produces select * from Win32_PerfRawData_SMSvcHost3000_SMSvcHost3000
                // where Name = 'x'.
                wmiQuery += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(wmiQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(0, connectTimeout, 0) treats connectTimeout as minutes, so 20 means 20
            // minutes, and this limit applies to the search rather than to Connect.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get()) {
                data.Add(new Win32_PerfRawData_SMSvcHost3000_SMSvcHost3000(obj));
            }
            // When no instance matches, the method returns an empty list, not null.
            return data;
        }
    }
}

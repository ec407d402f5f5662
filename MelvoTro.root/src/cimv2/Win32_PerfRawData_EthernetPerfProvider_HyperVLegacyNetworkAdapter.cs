/*
 * Wraps WMI raw performance instances for a Hyper-V legacy network adapter, exposing each WMI
 * property through a typed accessor on the wrapped ManagementObject. GetInstances connects to
 * root\cimv2 on a target machine and runs a WQL select with an optional where clause. It wraps
 * each returned object and collects the wrappers in a list. The frequency and timestamp fields are
 * read like any other property; this class does no arithmetic with them.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.cimv2 {
    public class Win32_PerfRawData_EthernetPerfProvider_HyperVLegacyNetworkAdapter {
        /// <summary>
        /// Accessors use this directly, so a null value makes each property access throw
        /// NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// The getter's as UInt64? yields null for a null value or one boxed as another type. The
        /// setter alters only the in-memory object, since this class never calls Put. The same
        /// holds for the accessors below.
        /// </summary>
        public UInt64? BytesDropped {
            get { return ManagementObject["BytesDropped"] as UInt64?; }
            set { ManagementObject["BytesDropped"] = value; }
        }

        public UInt64? BytesReceivedPersec {
            get { return ManagementObject["BytesReceivedPersec"] as UInt64?; }
            set { ManagementObject["BytesReceivedPersec"] = value; }
        }

        public UInt64? BytesSentPersec {
            get { return ManagementObject["BytesSentPersec"] as UInt64?; }
            set { ManagementObject["BytesSentPersec"] = value; }
        }

        /// <summary>
        /// The string accessors return null for a non-string value instead of throwing.
        /// </summary>
        public string Caption {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        public string Description {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        public UInt64? FramesDropped {
            get { return ManagementObject["FramesDropped"] as UInt64?; }
            set { ManagementObject["FramesDropped"] = value; }
        }

        public UInt64? FramesReceivedPersec {
            get { return ManagementObject["FramesReceivedPersec"] as UInt64?; }
            set { ManagementObject["FramesReceivedPersec"] = value; }
        }

        public UInt64? FramesSentPersec {
            get { return ManagementObject["FramesSentPersec"] as UInt64?; }
            set { ManagementObject["FramesSentPersec"] = value; }
        }

        public UInt64? Frequency_Object {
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
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        public UInt64? Timestamp_Object {
            get { return ManagementObject["Timestamp_Object"] as UInt64?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }

        public UInt64? Timestamp_PerfTime {
            get { return ManagementObject["Timestamp_PerfTime"] as UInt64?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }

        public UInt64? Timestamp_Sys100NS {
            get { return ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }


        /// <summary>
        /// Stores the reference only; nothing is fetched.
        /// </summary>
        public Win32_PerfRawData_EthernetPerfProvider_HyperVLegacyNetworkAdapter(ManagementObject obj) {
                ManagementObject = obj;
        }

        /// <summary>
        /// Returns an empty list when no instance matches, and lets connection or query exceptions
        /// reach the caller.
        /// </summary>
        public static IList<Win32_PerfRawData_EthernetPerfProvider_HyperVLegacyNetworkAdapter> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var result = new List<Win32_PerfRawData_EthernetPerfProvider_HyperVLegacyNetworkAdapter>();

            // computerName "vmhost" yields \\vmhost\root\cimv2; the default "." targets the local
            // machine.
            var scope = new ManagementScope(string.Format(@"\\{0}\root\cimv2",computerName));
            
            scope.Connect();
            var queryStr = "select * from Win32_PerfRawData_EthernetPerfProvider_HyperVLegacyNetworkAdapter";
            // The filter is added verbatim, so "Name = 'A'" produces "... where Name = 'A'". An
            // empty or null filter adds nothing.
            if(!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            // The TimeSpan here is hours, minutes, seconds, so the default 20 sets a 20-minute
            // search timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Get runs the query, and each result is wrapped in the order the enumeration yields
            // it.
            foreach (ManagementObject m_obj in searcher.Get())
                result.Add(new Win32_PerfRawData_EthernetPerfProvider_HyperVLegacyNetworkAdapter(m_obj));

            return result;
        }
    }
}

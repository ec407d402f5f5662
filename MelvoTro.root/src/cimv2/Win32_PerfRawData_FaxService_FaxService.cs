/*
 * Provides typed access to WMI raw performance instances for the fax service by reading and
 * writing the wrapped ManagementObject property by name. The counters are typed UInt32, while the
 * frequency and timestamp fields are UInt64. GetInstances connects to root\cimv2 on a machine and
 * runs a WQL select over the class, with an optional where clause from the caller. It wraps each
 * result in this class and returns them as a list.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.cimv2 {
    public class Win32_PerfRawData_FaxService_FaxService {
        /// <summary>
        /// Every accessor dereferences this object, so it must be non-null before any property is
        /// read or set.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// as UInt32? returns null when WMI gives null or a value boxed as another integer type;
        /// nothing converts between types. Assigning a value changes only the local object, because
        /// this class never calls Put.
        /// </summary>
        public UInt32? Bytesreceived {
            get { return ManagementObject["Bytesreceived"] as UInt32?; }
            set { ManagementObject["Bytesreceived"] = value; }
        }

        public UInt32? Bytessent {
            get { return ManagementObject["Bytessent"] as UInt32?; }
            set { ManagementObject["Bytessent"] = value; }
        }

        public string Caption {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        public string Description {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        public UInt32? Failedfaxestransmissions {
            get { return ManagementObject["Failedfaxestransmissions"] as UInt32?; }
            set { ManagementObject["Failedfaxestransmissions"] = value; }
        }

        public UInt32? Failedoutgoingconnections {
            get { return ManagementObject["Failedoutgoingconnections"] as UInt32?; }
            set { ManagementObject["Failedoutgoingconnections"] = value; }
        }

        public UInt32? Failedreceptions {
            get { return ManagementObject["Failedreceptions"] as UInt32?; }
            set { ManagementObject["Failedreceptions"] = value; }
        }

        public UInt32? Faxessent {
            get { return ManagementObject["Faxessent"] as UInt32?; }
            set { ManagementObject["Faxessent"] = value; }
        }

        /// <summary>
        /// This field and the other Frequency and Timestamp fields unbox as UInt64, so a UInt32
        /// value here would read as null.
        /// </summary>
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

        public UInt32? Minutesreceiving {
            get { return ManagementObject["Minutesreceiving"] as UInt32?; }
            set { ManagementObject["Minutesreceiving"] = value; }
        }

        public UInt32? Minutessending {
            get { return ManagementObject["Minutessending"] as UInt32?; }
            set { ManagementObject["Minutessending"] = value; }
        }

        public string Name {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        public UInt32? Pagessent {
            get { return ManagementObject["Pagessent"] as UInt32?; }
            set { ManagementObject["Pagessent"] = value; }
        }

        public UInt32? Receivedfaxes {
            get { return ManagementObject["Receivedfaxes"] as UInt32?; }
            set { ManagementObject["Receivedfaxes"] = value; }
        }

        public UInt32? Receivedpages {
            get { return ManagementObject["Receivedpages"] as UInt32?; }
            set { ManagementObject["Receivedpages"] = value; }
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
        /// Totals come from their own WMI properties and are not computed from the sent and
        /// received counters in this class.
        /// </summary>
        public UInt32? Totalbytes {
            get { return ManagementObject["Totalbytes"] as UInt32?; }
            set { ManagementObject["Totalbytes"] = value; }
        }

        public UInt32? Totalfaxessentandreceived {
            get { return ManagementObject["Totalfaxessentandreceived"] as UInt32?; }
            set { ManagementObject["Totalfaxessentandreceived"] = value; }
        }

        public UInt32? Totalminutessendingandreceiving {
            get { return ManagementObject["Totalminutessendingandreceiving"] as UInt32?; }
            set { ManagementObject["Totalminutessendingandreceiving"] = value; }
        }

        public UInt32? Totalpages {
            get { return ManagementObject["Totalpages"] as UInt32?; }
            set { ManagementObject["Totalpages"] = value; }
        }


        /// <summary>
        /// Stores the object unchanged, with no validation.
        /// </summary>
        public Win32_PerfRawData_FaxService_FaxService(ManagementObject obj) {
                ManagementObject = obj;
        }

        /// <summary>
        /// An empty list results when nothing matches. Exceptions from Connect or Get are not
        /// caught here.
        /// </summary>
        public static IList<Win32_PerfRawData_FaxService_FaxService> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var result = new List<Win32_PerfRawData_FaxService_FaxService>();

            // A computerName of "fax2" yields \\fax2\root\cimv2; "." names the local machine.
            var scope = new ManagementScope(string.Format(@"\\{0}\root\cimv2",computerName));
            
            // Connecting first makes an unreachable machine or namespace fail here, before the
            // query is sent.
            scope.Connect();
            var queryStr = "select * from Win32_PerfRawData_FaxService_FaxService";
            // The filter is appended to the WQL unchanged. For example, "Name = '_Total'" gives
            // "select * from Win32_PerfRawData_FaxService_FaxService where Name = '_Total'".
            if(!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout fills the minutes slot of TimeSpan, so the default 20 allows the
            // search 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Each object the searcher returns is wrapped and added in enumeration order.
            foreach (ManagementObject m_obj in searcher.Get())
                result.Add(new Win32_PerfRawData_FaxService_FaxService(m_obj));

            return result;
        }
    }
}

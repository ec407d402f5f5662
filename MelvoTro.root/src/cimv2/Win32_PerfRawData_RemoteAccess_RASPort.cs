/*
 * Wraps Win32_PerfRawData_RemoteAccess_RASPort instances from root\cimv2, exposing the same
 * property names and types as the formatted RAS port wrapper but over the raw-data class.
 * GetInstances connects, queries with an optional WQL condition and wraps each returned
 * ManagementObject. The properties read and write that object by property name on every call. The
 * wrapped ManagementObject is the only state and must be non-null before any property is used.
 */
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_PerfRawData_RemoteAccess_RASPort
    {
        /// <summary>
        /// All properties index into this object. Reassigning it points every property at a
        /// different instance, and leaving it null makes each access throw.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? AlignmentErrors
        {
            get
            {
                // With as uint?, a null WMI value and a boxed value of another type both come back
                // as null. Callers can't tell an absent counter from a type mismatch by the result
                // alone.
                return ManagementObject["AlignmentErrors"] as uint?;
            }
            set
            {
                // The setter updates only the local property value. This class has no call that
                // commits the value to WMI.
                ManagementObject["AlignmentErrors"] = value;
            }
        }

        public uint? BufferOverrunErrors
        {
            get
            {
                return ManagementObject["BufferOverrunErrors"] as uint?;
            }
            set
            {
                ManagementObject["BufferOverrunErrors"] = value;
            }
        }

        public ulong? BytesReceived
        {
            get
            {
                // BytesReceived and BytesTransmitted are read as ulong?, unlike the uint?
                // per-second and error counters around them.
                return ManagementObject["BytesReceived"] as ulong?;
            }
            set
            {
                ManagementObject["BytesReceived"] = value;
            }
        }

        public uint? BytesReceivedPerSec
        {
            get
            {
                return ManagementObject["BytesReceivedPerSec"] as uint?;
            }
            set
            {
                ManagementObject["BytesReceivedPerSec"] = value;
            }
        }

        public ulong? BytesTransmitted
        {
            get
            {
                return ManagementObject["BytesTransmitted"] as ulong?;
            }
            set
            {
                ManagementObject["BytesTransmitted"] = value;
            }
        }

        public uint? BytesTransmittedPerSec
        {
            get
            {
                return ManagementObject["BytesTransmittedPerSec"] as uint?;
            }
            set
            {
                ManagementObject["BytesTransmittedPerSec"] = value;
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

        public uint? CRCErrors
        {
            get
            {
                return ManagementObject["CRCErrors"] as uint?;
            }
            set
            {
                ManagementObject["CRCErrors"] = value;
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

        public uint? FramesReceived
        {
            get
            {
                return ManagementObject["FramesReceived"] as uint?;
            }
            set
            {
                ManagementObject["FramesReceived"] = value;
            }
        }

        public uint? FramesReceivedPerSec
        {
            get
            {
                return ManagementObject["FramesReceivedPerSec"] as uint?;
            }
            set
            {
                ManagementObject["FramesReceivedPerSec"] = value;
            }
        }

        public uint? FramesTransmitted
        {
            get
            {
                return ManagementObject["FramesTransmitted"] as uint?;
            }
            set
            {
                ManagementObject["FramesTransmitted"] = value;
            }
        }

        public uint? FramesTransmittedPerSec
        {
            get
            {
                return ManagementObject["FramesTransmittedPerSec"] as uint?;
            }
            set
            {
                ManagementObject["FramesTransmittedPerSec"] = value;
            }
        }

        public ulong? Frequency_Object
        {
            get
            {
                // The Frequency_ and Timestamp_ values are returned unscaled as ulong?. Any
                // conversion between them is left to the caller.
                return ManagementObject["Frequency_Object"] as ulong?;
            }
            set
            {
                ManagementObject["Frequency_Object"] = value;
            }
        }

        public ulong? Frequency_PerfTime
        {
            get
            {
                return ManagementObject["Frequency_PerfTime"] as ulong?;
            }
            set
            {
                ManagementObject["Frequency_PerfTime"] = value;
            }
        }

        public ulong? Frequency_Sys100NS
        {
            get
            {
                return ManagementObject["Frequency_Sys100NS"] as ulong?;
            }
            set
            {
                ManagementObject["Frequency_Sys100NS"] = value;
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

        public uint? PercentCompressionIn
        {
            get
            {
                return ManagementObject["PercentCompressionIn"] as uint?;
            }
            set
            {
                ManagementObject["PercentCompressionIn"] = value;
            }
        }

        public uint? PercentCompressionOut
        {
            get
            {
                return ManagementObject["PercentCompressionOut"] as uint?;
            }
            set
            {
                ManagementObject["PercentCompressionOut"] = value;
            }
        }

        public uint? SerialOverrunErrors
        {
            get
            {
                return ManagementObject["SerialOverrunErrors"] as uint?;
            }
            set
            {
                ManagementObject["SerialOverrunErrors"] = value;
            }
        }

        public uint? TimeoutErrors
        {
            get
            {
                return ManagementObject["TimeoutErrors"] as uint?;
            }
            set
            {
                ManagementObject["TimeoutErrors"] = value;
            }
        }

        public ulong? Timestamp_Object
        {
            get
            {
                return ManagementObject["Timestamp_Object"] as ulong?;
            }
            set
            {
                ManagementObject["Timestamp_Object"] = value;
            }
        }

        public ulong? Timestamp_PerfTime
        {
            get
            {
                return ManagementObject["Timestamp_PerfTime"] as ulong?;
            }
            set
            {
                ManagementObject["Timestamp_PerfTime"] = value;
            }
        }

        public ulong? Timestamp_Sys100NS
        {
            get
            {
                return ManagementObject["Timestamp_Sys100NS"] as ulong?;
            }
            set
            {
                ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }

        public uint? TotalErrors
        {
            get
            {
                return ManagementObject["TotalErrors"] as uint?;
            }
            set
            {
                ManagementObject["TotalErrors"] = value;
            }
        }

        public uint? TotalErrorsPerSec
        {
            get
            {
                return ManagementObject["TotalErrorsPerSec"] as uint?;
            }
            set
            {
                ManagementObject["TotalErrorsPerSec"] = value;
            }
        }

        public Win32_PerfRawData_RemoteAccess_RASPort(ManagementObject obj)
        {
            // The reference is stored without a null check, so a null argument surfaces only at
            // the first property access.
            ManagementObject = obj;
        }

        /// <summary>
        /// Builds and returns a new list per call. Nothing here catches exceptions, so a failed
        /// connection or query throws to the caller.
        /// </summary>
        public static IList<Win32_PerfRawData_RemoteAccess_RASPort> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var resultList = new List<Win32_PerfRawData_RemoteAccess_RASPort>();
            // The default "." yields \\.\root\cimv2 for the local machine. Another computerName
            // value is placed in the same position to address that host.
            var connectionScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting before the query is built makes connection and access errors appear at
            // this call.
            connectionScope.Connect();
            string queryString = "select * from Win32_PerfRawData_RemoteAccess_RASPort";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended as a WQL condition after " where ". For example, "Name =
                // 'x'" produces "select * from Win32_PerfRawData_RemoteAccess_RASPort where Name =
                // 'x'". A null or empty filter adds nothing.
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            using (var searcher = new ManagementObjectSearcher(connectionScope, query))
            {
                // connectTimeout lands in the minutes argument of TimeSpan, so the default 20
                // allows the search 20 minutes.
                searcher.Options.Timeout= new System.TimeSpan(0, connectTimeout, 0);
                // The using blocks dispose the collection and searcher after enumeration. The
                // wrappers created in the loop remain in resultList.
                using (var collection = searcher.Get())
                {
                    foreach (ManagementObject m in collection)
                    {
                        resultList.Add(new Win32_PerfRawData_RemoteAccess_RASPort(m));
                    }
                }
            }
            // The list is returned even when empty, so callers test Count rather than checking for
            // null.
            return resultList;
        }
    }
}

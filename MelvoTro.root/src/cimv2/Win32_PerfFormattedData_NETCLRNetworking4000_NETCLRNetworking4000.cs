using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_PerfFormattedData_NETCLRNetworking4000_NETCLRNetworking4000
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Caption: 'BytesReceived'.<br />
        /// Description: 'BytesReceived'.<br />
        /// Data type: uint64.<br />
        /// Access type: Read-only.<br />
        /// BytesReceived.
        /// </summary>
        public ulong? BytesReceived
        {
            get
            {
                return ManagementObject["BytesReceived"] as ulong?;
            }
            set { ManagementObject["BytesReceived"] = value; }
        }

        /// <summary>
        /// Caption: 'BytesSent'.<br />
        /// Description: 'BytesSent'.<br />
        /// Data type: uint64.<br />
        /// Access type: Read-only.<br />
        /// BytesSent.
        /// </summary>
        public ulong? BytesSent
        {
            get
            {
                return ManagementObject["BytesSent"] as ulong?;
            }
            set { ManagementObject["BytesSent"] = value; }
        }

        /// <summary>
        /// Caption: 'Caption'.<br />
        /// Description: 'Caption'.<br />
        /// Data type: string.<br />
        /// Access type: Read-only.<br />
        /// Caption.
        /// </summary>
        public string Caption
        {
            get
            {
                return ManagementObject["Caption"] as string;
            }
            set { ManagementObject["Caption"] = value; }
        }

        /// <summary>
        /// Caption: 'ConnectionsEstablished'.<br />
        /// Description: 'ConnectionsEstablished'.<br />
        /// Data type: uint32.<br />
        /// Access type: Read-only.<br />
        /// ConnectionsEstablished.
        /// </summary>
        public uint? ConnectionsEstablished
        {
            get
            {
                return ManagementObject["ConnectionsEstablished"] as uint?;
            }
            set { ManagementObject["ConnectionsEstablished"] = value; }
        }

        /// <summary>
        /// Caption: 'DatagramsReceived'.<br />
        /// Description: 'DatagramsReceived'.<br />
        /// Data type: uint32.<br />
        /// Access type: Read-only.<br />
        /// DatagramsReceived.
        /// </summary>
        public uint? DatagramsReceived
        {
            get
            {
                return ManagementObject["DatagramsReceived"] as uint?;
            }
            set { ManagementObject["DatagramsReceived"] = value; }
        }

        /// <summary>
        /// Caption: 'DatagramsSent'.<br />
        /// Description: 'DatagramsSent'.<br />
        /// Data type: uint32.<br />
        /// Access type: Read-only.<br />
        /// DatagramsSent.
        /// </summary>
        public uint? DatagramsSent
        {
            get
            {
                return ManagementObject["DatagramsSent"] as uint?;
            }
            set { ManagementObject["DatagramsSent"] = value; }
        }

        /// <summary>
        /// Caption: 'Description'.<br />
        /// Description: 'Description'.<br />
        /// Data type: string.<br />
        /// Access type: Read-only.<br />
        /// Description.
        /// </summary>
        public string Description
        {
            get
            {
                return ManagementObject["Description"] as string;
            }
            set { ManagementObject["Description"] = value; }
        }

        /// <summary>
        /// Caption: 'Frequency_Object'.<br />
        /// Description: 'Frequency_Object'.<br />
        /// Data type: uint64.<br />
        /// Access type: Read-only.<br />
        /// Frequency_Object.
        /// </summary>
        public ulong? Frequency_Object
        {
            get
            {
                return ManagementObject["Frequency_Object"] as ulong?;
            }
            set { ManagementObject["Frequency_Object"] = value; }
        }

        /// <summary>
        /// Caption: 'Frequency_PerfTime'.<br />
        /// Description: 'Frequency_PerfTime'.<br />
        /// Data type: uint64.<br />
        /// Access type: Read-only.<br />
        /// Frequency_PerfTime.
        /// </summary>
        public ulong? Frequency_PerfTime
        {
            get
            {
                return ManagementObject["Frequency_PerfTime"] as ulong?;
            }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }

        /// <summary>
        /// Caption: 'Frequency_Sys100NS'.<br />
        /// Description: 'Frequency_Sys100NS'.<br />
        /// Data type: uint64.<br />
        /// Access type: Read-only.<br />
        /// Frequency_Sys100NS.
        /// </summary>
        public ulong? Frequency_Sys100NS
        {
            get
            {
                return ManagementObject["Frequency_Sys100NS"] as ulong?;
            }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }

        /// <summary>
        /// Caption: 'HttpWebRequestsAbortedPerSec'.<br />
        /// Description: 'HttpWebRequestsAbortedPerSec'.<br />
        /// Data type: uint32.<br />
        /// Access type: Read-only.<br />
        /// HttpWebRequestsAbortedPerSec.
        /// </summary>
        public uint? HttpWebRequestsAbortedPerSec
        {
            get
            {
                return ManagementObject["HttpWebRequestsAbortedPerSec"] as uint?;
            }
            set { ManagementObject["HttpWebRequestsAbortedPerSec"] = value; }
        }

        /// <summary>
        /// Caption: 'HttpWebRequestsAverageLifetime'.<br />
        /// Description: 'HttpWebRequestsAverageLifetime'.<br />
        /// Data type: uint64.<br />
        /// Access type: Read-only.<br />
        /// HttpWebRequestsAverageLifetime.
        /// </summary>
        public ulong? HttpWebRequestsAverageLifetime
        {
            get
            {
                return ManagementObject["HttpWebRequestsAverageLifetime"] as ulong?;
            }
            set { ManagementObject["HttpWebRequestsAverageLifetime"] = value; }
        }

        /// <summary>
        /// Caption: 'HttpWebRequestsAverageQueueTime'.<br />
        /// Description: 'HttpWebRequestsAverageQueueTime'.<br />
        /// Data type: uint64.<br />
        /// Access type: Read-only.<br />
        /// HttpWebRequestsAverageQueueTime.
        /// </summary>
        public ulong? HttpWebRequestsAverageQueueTime
        {
            get
            {
                return ManagementObject["HttpWebRequestsAverageQueueTime"] as ulong?;
            }
            set { ManagementObject["HttpWebRequestsAverageQueueTime"] = value; }
        }

        /// <summary>
        /// Caption: 'HttpWebRequestsCreatedPerSec'.<br />
        /// Description: 'HttpWebRequestsCreatedPerSec'.<br />
        /// Data type: uint32.<br />
        /// Access type: Read-only.<br />
        /// HttpWebRequestsCreatedPerSec.
        /// </summary>
        public uint? HttpWebRequestsCreatedPerSec
        {
            get
            {
                return ManagementObject["HttpWebRequestsCreatedPerSec"] as uint?;
            }
            set { ManagementObject["HttpWebRequestsCreatedPerSec"] = value; }
        }

        /// <summary>
        /// Caption: 'HttpWebRequestsFailedPerSec'.<br />
        /// Description: 'HttpWebRequestsFailedPerSec'.<br />
        /// Data type: uint32.<br />
        /// Access type: Read-only.<br />
        /// HttpWebRequestsFailedPerSec.
        /// </summary>
        public uint? HttpWebRequestsFailedPerSec
        {
            get
            {
                return ManagementObject["HttpWebRequestsFailedPerSec"] as uint?;
            }
            set { ManagementObject["HttpWebRequestsFailedPerSec"] = value; }
        }

        /// <summary>
        /// Caption: 'HttpWebRequestsQueuedPerSec'.<br />
        /// Description: 'HttpWebRequestsQueuedPerSec'.<br />
        /// Data type: uint32.<br />
        /// Access type: Read-only.<br />
        /// HttpWebRequestsQueuedPerSec.
        /// </summary>
        public uint? HttpWebRequestsQueuedPerSec
        {
            get
            {
                return ManagementObject["HttpWebRequestsQueuedPerSec"] as uint?;
            }
            set { ManagementObject["HttpWebRequestsQueuedPerSec"] = value; }
        }

        /// <summary>
        /// Caption: 'Name'.<br />
        /// Description: 'Name'.<br />
        /// Data type: string.<br />
        /// Access type: Read-only.<br />
        /// Name.
        /// </summary>
        public string Name
        {
            get
            {
                return ManagementObject["Name"] as string;
            }
            set { ManagementObject["Name"] = value; }
        }

        /// <summary>
        /// Caption: 'Timestamp_Object'.<br />
        /// Description: 'Timestamp_Object'.<br />
        /// Data type: uint64.<br />
        /// Access type: Read-only.<br />
        /// Timestamp_Object.
        /// </summary>
        public ulong? Timestamp_Object
        {
            get
            {
                return ManagementObject["Timestamp_Object"] as ulong?;
            }
            set { ManagementObject["Timestamp_Object"] = value; }
        }

        /// <summary>
        /// Caption: 'Timestamp_PerfTime'.<br />
        /// Description: 'Timestamp_PerfTime'.<br />
        /// Data type: uint64.<br />
        /// Access type: Read-only.<br />
        /// Timestamp_PerfTime.
        /// </summary>
        public ulong? Timestamp_PerfTime
        {
            get
            {
                return ManagementObject["Timestamp_PerfTime"] as ulong?;
            }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }

        /// <summary>
        /// Caption: 'Timestamp_Sys100NS'.<br />
        /// Description: 'Timestamp_Sys100NS'.<br />
        /// Data type: uint64.<br />
        /// Access type: Read-only.<br />
        /// Timestamp_Sys100NS.
        /// </summary>
        public ulong? Timestamp_Sys100NS
        {
            get
            {
                return ManagementObject["Timestamp_Sys100NS"] as ulong?;
            }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }

        public Win32_PerfFormattedData_NETCLRNetworking4000_NETCLRNetworking4000(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Returns a list of Win32_PerfFormattedData_NETCLRNetworking4000_NETCLRNetworking4000 instances found in the WMI namespace.
        /// </summary>
        /// <param name="computerName">Name of the WMI computer to connect to. Default is localhost (".")</param>
        /// <param name="filter">Condition that must be true for any returned instance</param>
        /// <param name="connectTimeout">Timeout in minutes for the WMI query. Default is 20 minutes</param>
        public static IList<Win32_PerfFormattedData_NETCLRNetworking4000_NETCLRNetworking4000> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfFormattedData_NETCLRNetworking4000_NETCLRNetworking4000> retVal = new List<Win32_PerfFormattedData_NETCLRNetworking4000_NETCLRNetworking4000>();

            ManagementScope theScope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            theScope.Connect();

            string query = "select * from Win32_PerfFormattedData_NETCLRNetworking4000_NETCLRNetworking4000";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            ObjectQuery theQuery = new ObjectQuery(query);

            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(theScope, theQuery))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                foreach (ManagementObject searchEntry in searcher.Get())
                {
                    retVal.Add(new Win32_PerfFormattedData_NETCLRNetworking4000_NETCLRNetworking4000(searchEntry));
                }
            }

            return retVal;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
namespace MelvoTro.root.wmi
{
    public class MSNdis_80211_Statistics
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        //  Count of frames that were not acknowledged.
        public ulong? ACKFailureCount { get => ManagementObject["ACKFailureCount"] as ulong?; set => ManagementObject["ACKFailureCount"] = value; }
        //  Whether the 802.11 device is operating
        public bool? Active { get => ManagementObject["Active"] as bool?; set => ManagementObject["Active"] = value; }
        //  Count of failed transmissions.
        public ulong? FailedCount { get => ManagementObject["FailedCount"] as ulong?; set => ManagementObject["FailedCount"] = value; }
        //  Count of frames received with Frame Check Sequence (FCS) errors.
        public ulong? FCSErrorCount { get => ManagementObject["FCSErrorCount"] as ulong?; set => ManagementObject["FCSErrorCount"] = value; }
        //  Count of duplicate frames received.
        public ulong? FrameDuplicateCount { get => ManagementObject["FrameDuplicateCount"] as ulong?; set => ManagementObject["FrameDuplicateCount"] = value; }
        //  Uniquely identifies the 802.11 device.
        public string InstanceName { get => ManagementObject["InstanceName"] as string; set => ManagementObject["InstanceName"] = value; }
        //  Count of multicast frames received.
        public ulong? MulticastReceivedFrameCount { get => ManagementObject["MulticastReceivedFrameCount"] as ulong?; set => ManagementObject["MulticastReceivedFrameCount"] = value; }
        //  Count of multicast frames successfully transmitted.
        public ulong? MulticastTransmittedFrameCount { get => ManagementObject["MulticastTransmittedFrameCount"] as ulong?; set => ManagementObject["MulticastTransmittedFrameCount"] = value; }
        //  Count of successful transmissions that required more than one transmission attempt.
        public ulong? MultipleRetryCount { get => ManagementObject["MultipleRetryCount"] as ulong?; set => ManagementObject["MultipleRetryCount"] = value; }
        //  Count of successfully received frames.
        public ulong? ReceivedFragmentCount { get => ManagementObject["ReceivedFragmentCount"] as ulong?; set => ManagementObject["ReceivedFragmentCount"] = value; }
        //  Count of successful transmissions that required at least one retransmission.
        public ulong? RetryCount { get => ManagementObject["RetryCount"] as ulong?; set => ManagementObject["RetryCount"] = value; }
        //  Count of transmitted request to send (RTS) frames that did not receive a CTS.
        public ulong? RTSFailureCount { get => ManagementObject["RTSFailureCount"] as ulong?; set => ManagementObject["RTSFailureCount"] = value; }
        //  Count of transmitted RTS frames that received a Clear To Send CTS in response.
        public ulong? RTSSuccessCount { get => ManagementObject["RTSSuccessCount"] as ulong?; set => ManagementObject["RTSSuccessCount"] = value; }
        //  Length of the statistics that follow.
        public uint? StatisticsLength { get => ManagementObject["StatisticsLength"] as uint?; set => ManagementObject["StatisticsLength"] = value; }
        //  Count of successfully transmitted frames.
        public ulong? TransmittedFragmentCount { get => ManagementObject["TransmittedFragmentCount"] as ulong?; set => ManagementObject["TransmittedFragmentCount"] = value; }
        // Constructor.
        public MSNdis_80211_Statistics(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        // Enumerates the WMI instances
        public static System.Collections.Generic.IList<MSNdis_80211_Statistics> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retval = new System.Collections.Generic.List<MSNdis_80211_Statistics>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var q = new System.Management.ObjectQuery(@"select * from MSNdis_80211_Statistics" + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            var searcher = new System.Management.ManagementObjectSearcher(scope, q);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get())
                retval.Add(new MSNdis_80211_Statistics(obj));
            return retval;
        }
    }
}

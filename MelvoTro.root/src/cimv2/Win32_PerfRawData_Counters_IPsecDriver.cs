/*
 * Wraps instances of the WMI class Win32_PerfRawData_Counters_IPsecDriver, the raw counterpart of
 * the formatted IPsec driver class, with the same property names and types. GetInstances opens
 * root\cimv2 on a machine, selects every instance or those matching a caller's WQL condition, and
 * wraps each result. Properties pass reads and writes straight through to the wrapped
 * ManagementObject by name, so values are fixed at the moment WMI returned the object. Raw values
 * come with the Frequency_* and Timestamp_* properties needed to turn two samples into rates.
 */
using System.Collections.Generic;
using System.Management;

using System;

namespace MelvoTro.root.cimv2
{
	public class Win32_PerfRawData_Counters_IPsecDriver
	{
		/// <summary>
		/// The single source for every property below. No null check is made, so any property
		/// access on a wrapper holding null throws NullReferenceException.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		public uint? ActiveSecurityAssociations
		{
			// A missing value, or one boxed as something other than uint, comes back as null
			// through the as-cast, so callers must handle null before using the number.
			get { return ManagementObject["ActiveSecurityAssociations"] as uint?; }
			// Changes the in-memory copy only; WMI sees nothing unless Put is later called on the
			// ManagementObject, which nothing here does.
			set { ManagementObject["ActiveSecurityAssociations"] = value; }
		}

		public uint? BytesReceivedinTransportModePersec
		{
			get { return ManagementObject["BytesReceivedinTransportModePersec"] as uint?; }
			set { ManagementObject["BytesReceivedinTransportModePersec"] = value; }
		}

		public uint? BytesReceivedinTunnelModePersec
		{
			get { return ManagementObject["BytesReceivedinTunnelModePersec"] as uint?; }
			set { ManagementObject["BytesReceivedinTunnelModePersec"] = value; }
		}

		public uint? BytesSentinTransportModePersec
		{
			get { return ManagementObject["BytesSentinTransportModePersec"] as uint?; }
			set { ManagementObject["BytesSentinTransportModePersec"] = value; }
		}

		public uint? BytesSentinTunnelModePersec
		{
			get { return ManagementObject["BytesSentinTunnelModePersec"] as uint?; }
			set { ManagementObject["BytesSentinTunnelModePersec"] = value; }
		}

		public string Caption
		{
			get { return ManagementObject["Caption"] as string; }
			set { ManagementObject["Caption"] = value; }
		}

		public string Description
		{
			get { return ManagementObject["Description"] as string; }
			set { ManagementObject["Description"] = value; }
		}

		public ulong? Frequency_Object
		{
			// Frequency_PerfTime and Timestamp_PerfTime together convert raw samples into rates.
			// For a counter measured against the performance timer, going from 1000 to 3000 while
			// Timestamp_PerfTime advances 20,000,000 at a frequency of 10,000,000 means 2000 over
			// 2 seconds, so 1000 per second.
			get { return ManagementObject["Frequency_Object"] as ulong?; }
			set { ManagementObject["Frequency_Object"] = value; }
		}

		public ulong? Frequency_PerfTime
		{
			get { return ManagementObject["Frequency_PerfTime"] as ulong?; }
			set { ManagementObject["Frequency_PerfTime"] = value; }
		}

		public ulong? Frequency_Sys100NS
		{
			get { return ManagementObject["Frequency_Sys100NS"] as ulong?; }
			set { ManagementObject["Frequency_Sys100NS"] = value; }
		}

		public uint? InboundPacketsDroppedPersec
		{
			get { return ManagementObject["InboundPacketsDroppedPersec"] as uint?; }
			set { ManagementObject["InboundPacketsDroppedPersec"] = value; }
		}

		public uint? InboundPacketsReceivedPersec
		{
			get { return ManagementObject["InboundPacketsReceivedPersec"] as uint?; }
			set { ManagementObject["InboundPacketsReceivedPersec"] = value; }
		}

		public uint? IncorrectSPIPackets
		{
			get { return ManagementObject["IncorrectSPIPackets"] as uint?; }
			set { ManagementObject["IncorrectSPIPackets"] = value; }
		}

		public uint? IncorrectSPIPacketsPersec
		{
			get { return ManagementObject["IncorrectSPIPacketsPersec"] as uint?; }
			set { ManagementObject["IncorrectSPIPacketsPersec"] = value; }
		}

		public string Name
		{
			get { return ManagementObject["Name"] as string; }
			set { ManagementObject["Name"] = value; }
		}

		public uint? OffloadedBytesReceivedPersec
		{
			get { return ManagementObject["OffloadedBytesReceivedPersec"] as uint?; }
			set { ManagementObject["OffloadedBytesReceivedPersec"] = value; }
		}

		public uint? OffloadedBytesSentPersec
		{
			get { return ManagementObject["OffloadedBytesSentPersec"] as uint?; }
			set { ManagementObject["OffloadedBytesSentPersec"] = value; }
		}

		public uint? OffloadedSecurityAssociations
		{
			get { return ManagementObject["OffloadedSecurityAssociations"] as uint?; }
			set { ManagementObject["OffloadedSecurityAssociations"] = value; }
		}

		public uint? PacketsNotAuthenticated
		{
			get { return ManagementObject["PacketsNotAuthenticated"] as uint?; }
			set { ManagementObject["PacketsNotAuthenticated"] = value; }
		}

		public uint? PacketsNotAuthenticatedPersec
		{
			get { return ManagementObject["PacketsNotAuthenticatedPersec"] as uint?; }
			set { ManagementObject["PacketsNotAuthenticatedPersec"] = value; }
		}

		public uint? PacketsNotDecrypted
		{
			get { return ManagementObject["PacketsNotDecrypted"] as uint?; }
			set { ManagementObject["PacketsNotDecrypted"] = value; }
		}

		public uint? PacketsNotDecryptedPersec
		{
			get { return ManagementObject["PacketsNotDecryptedPersec"] as uint?; }
			set { ManagementObject["PacketsNotDecryptedPersec"] = value; }
		}

		public uint? PacketsReceivedOverWrongSA
		{
			get { return ManagementObject["PacketsReceivedOverWrongSA"] as uint?; }
			set { ManagementObject["PacketsReceivedOverWrongSA"] = value; }
		}

		public uint? PacketsReceivedOverWrongSAPersec
		{
			get { return ManagementObject["PacketsReceivedOverWrongSAPersec"] as uint?; }
			set { ManagementObject["PacketsReceivedOverWrongSAPersec"] = value; }
		}

		public uint? PacketsThatFailedESPValidation
		{
			get { return ManagementObject["PacketsThatFailedESPValidation"] as uint?; }
			set { ManagementObject["PacketsThatFailedESPValidation"] = value; }
		}

		public uint? PacketsThatFailedESPValidationPersec
		{
			get { return ManagementObject["PacketsThatFailedESPValidationPersec"] as uint?; }
			set { ManagementObject["PacketsThatFailedESPValidationPersec"] = value; }
		}

		public uint? PacketsThatFailedReplayDetection
		{
			get { return ManagementObject["PacketsThatFailedReplayDetection"] as uint?; }
			set { ManagementObject["PacketsThatFailedReplayDetection"] = value; }
		}

		public uint? PacketsThatFailedReplayDetectionPersec
		{
			get { return ManagementObject["PacketsThatFailedReplayDetectionPersec"] as uint?; }
			set { ManagementObject["PacketsThatFailedReplayDetectionPersec"] = value; }
		}

		public uint? PacketsThatFailedUDPESPValidation
		{
			get { return ManagementObject["PacketsThatFailedUDPESPValidation"] as uint?; }
			set { ManagementObject["PacketsThatFailedUDPESPValidation"] = value; }
		}

		public uint? PacketsThatFailedUDPESPValidationPersec
		{
			get { return ManagementObject["PacketsThatFailedUDPESPValidationPersec"] as uint?; }
			set { ManagementObject["PacketsThatFailedUDPESPValidationPersec"] = value; }
		}

		public uint? PendingSecurityAssociations
		{
			get { return ManagementObject["PendingSecurityAssociations"] as uint?; }
			set { ManagementObject["PendingSecurityAssociations"] = value; }
		}

		public uint? PlaintextPacketsReceived
		{
			get { return ManagementObject["PlaintextPacketsReceived"] as uint?; }
			set { ManagementObject["PlaintextPacketsReceived"] = value; }
		}

		public uint? PlaintextPacketsReceivedPersec
		{
			get { return ManagementObject["PlaintextPacketsReceivedPersec"] as uint?; }
			set { ManagementObject["PlaintextPacketsReceivedPersec"] = value; }
		}

		public uint? SARekeys
		{
			get { return ManagementObject["SARekeys"] as uint?; }
			set { ManagementObject["SARekeys"] = value; }
		}

		public uint? SecurityAssociationsAdded
		{
			get { return ManagementObject["SecurityAssociationsAdded"] as uint?; }
			set { ManagementObject["SecurityAssociationsAdded"] = value; }
		}

		public ulong? Timestamp_Object
		{
			get { return ManagementObject["Timestamp_Object"] as ulong?; }
			set { ManagementObject["Timestamp_Object"] = value; }
		}

		public ulong? Timestamp_PerfTime
		{
			// Take two samples from the same instance for such a calculation; the timestamp
			// difference is only meaningful between readings of one counter set.
			get { return ManagementObject["Timestamp_PerfTime"] as ulong?; }
			set { ManagementObject["Timestamp_PerfTime"] = value; }
		}

		public ulong? Timestamp_Sys100NS
		{
			get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
			set { ManagementObject["Timestamp_Sys100NS"] = value; }
		}

		public uint? TotalInboundPacketsDropped
		{
			get { return ManagementObject["TotalInboundPacketsDropped"] as uint?; }
			set { ManagementObject["TotalInboundPacketsDropped"] = value; }
		}

		public uint? TotalInboundPacketsReceived
		{
			get { return ManagementObject["TotalInboundPacketsReceived"] as uint?; }
			set { ManagementObject["TotalInboundPacketsReceived"] = value; }
		}

		/// <summary>
		/// Keeps the caller's reference as is, so this wrapper and the caller share the same
		/// ManagementObject.
		/// </summary>
		public Win32_PerfRawData_Counters_IPsecDriver(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Yields an empty list when no instance matches. The filter is raw WQL placed after where,
		/// and computerName "." selects the local machine.
		/// </summary>
		public static IList<Win32_PerfRawData_Counters_IPsecDriver> GetInstances(string computerName = ".", string filter = "",
			int connectTimeout = 20)
		{
			var instances = new List<Win32_PerfRawData_Counters_IPsecDriver>();

			// Construct the management path.
			var managementPath = @"\\" + computerName + @"\root\cimv2";

			// Construct the management scope.
			var managementScope = new ManagementScope(managementPath);
			// The scope connects before searching, so a bad machine name or namespace fails with
			// an exception here rather than during enumeration. connectTimeout is not passed to
			// this call.
			managementScope.Connect();

			// Construct the query.
			var query = "select * from Win32_PerfRawData_Counters_IPsecDriver";
			// Only a non-empty filter adds a where clause; null and "" both leave the full class
			// selected.
			if (!string.IsNullOrEmpty(filter))
				query += " where " + filter;

			var objectQuery = new ObjectQuery(query);

			// Initialize an object searcher with the management scope and object query.
			using (var managementObjectSearcher = new ManagementObjectSearcher(managementScope, objectQuery))
			{
				// The TimeSpan constructor takes hours, minutes and seconds, so connectTimeout
				// counts minutes: the default 20 waits up to 20 minutes for the search.
				managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				// Get the collection of management objects that match the query.

				using (var results = managementObjectSearcher.Get())
				{
					foreach (ManagementObject obj in results)
					{
						// Each wrapper holds its own returned object, which stays usable after the
						// collection and searcher are disposed at the end of these using blocks.
						instances.Add(new Win32_PerfRawData_Counters_IPsecDriver(obj));
					}
				}
			}
			// The list is complete before it is returned, so callers can enumerate it any number
			// of times without querying WMI again.
			return instances;
		}

	}
}

/*
 * Wraps one WMI object of class MSNdis_StatisticsInfo from Root\WMI and exposes its interface
 * counters as typed properties. GetInstances connects to a machine, runs a WQL select and wraps
 * each returned object. Every property reads or writes the wrapped object's named value at call
 * time, so nothing is cached. Setters change the wrapped object in memory; this class makes no Put
 * call to commit them to WMI.
 */
#pragma warning disable CA1822 // Mark members as static
#pragma warning disable CA1807 // Avoid unused local variables
#pragma warning disable CS1591

namespace MelvoTro.root.wmi
{
	using System;
	using System.Collections.Generic;
	using System.Management;

	#region Workaround Suggested by Microsoft Nov. 2005 - The Following Represents a WMI Extension Class Used to Return Nullable Properties
	public class MSNdis_StatisticsInfo
	{
		/// <summary>
		/// Initializes a new instance of the MSNdis_StatisticsInfo class.
		/// </summary>
		/// <param name="obj">Management object of MSNdis_StatisticsInfo class</param>
		public MSNdis_StatisticsInfo(ManagementObject obj)
		{
			// The object is stored as given, with no null check, so every property access needs it
			// to be non-null.
			ManagementObject = obj;
		}

		/// <summary>
		/// MSNdis_StatisticsInfo relative path object.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }


		/// <summary>
		/// NDIS_OBJECT_HEADER
		/// This structure defines the current version of an NDIS object header. For more information, see Version Headers.
		/// </summary>
		public object Header
		{
			// Returned uncast, so callers get whatever object the indexer yields for the embedded
			// header structure.
			get { return ManagementObject["Header"]; }
			set { ManagementObject["Header"] = value; }
		}


		public ulong? ifHCInBroadcastOctets
		{
			// The "as ulong?" cast gives null when the value is absent or boxed as another numeric
			// type; a boxed uint 5, for example, yields null rather than 5.
			get { return ManagementObject["ifHCInBroadcastOctets"] as ulong?; }
			set { ManagementObject["ifHCInBroadcastOctets"] = value; }
		}


		public ulong? ifHCInBroadcastPkts
		{
			get { return ManagementObject["ifHCInBroadcastPkts"] as ulong?; }
			set { ManagementObject["ifHCInBroadcastPkts"] = value; }
		}


		public ulong? ifHCInMulticastOctets
		{
			get { return ManagementObject["ifHCInMulticastOctets"] as ulong?; }
			set { ManagementObject["ifHCInMulticastOctets"] = value; }
		}


		public ulong? ifHCInMulticastPkts
		{
			get { return ManagementObject["ifHCInMulticastPkts"] as ulong?; }
			set { ManagementObject["ifHCInMulticastPkts"] = value; }
		}


		public ulong? ifHCInOctets
		{
			get { return ManagementObject["ifHCInOctets"] as ulong?; }
			set { ManagementObject["ifHCInOctets"] = value; }
		}


		public ulong? ifHCInUcastOctets
		{
			get { return ManagementObject["ifHCInUcastOctets"] as ulong?; }
			set { ManagementObject["ifHCInUcastOctets"] = value; }
		}


		public ulong? ifHCInUcastPkts
		{
			get { return ManagementObject["ifHCInUcastPkts"] as ulong?; }
			set { ManagementObject["ifHCInUcastPkts"] = value; }
		}


		public ulong? ifHCOutBroadcastOctets
		{
			get { return ManagementObject["ifHCOutBroadcastOctets"] as ulong?; }
			set { ManagementObject["ifHCOutBroadcastOctets"] = value; }
		}


		public ulong? ifHCOutBroadcastPkts
		{
			get { return ManagementObject["ifHCOutBroadcastPkts"] as ulong?; }
			set { ManagementObject["ifHCOutBroadcastPkts"] = value; }
		}


		public ulong? ifHCOutMulticastOctets
		{
			get { return ManagementObject["ifHCOutMulticastOctets"] as ulong?; }
			set { ManagementObject["ifHCOutMulticastOctets"] = value; }
		}


		public ulong? ifHCOutMulticastPkts
		{
			get { return ManagementObject["ifHCOutMulticastPkts"] as ulong?; }
			set { ManagementObject["ifHCOutMulticastPkts"] = value; }
		}


		public ulong? ifHCOutOctets
		{
			get { return ManagementObject["ifHCOutOctets"] as ulong?; }
			set { ManagementObject["ifHCOutOctets"] = value; }
		}


		public ulong? ifHCOutUcastOctets
		{
			get { return ManagementObject["ifHCOutUcastOctets"] as ulong?; }
			set { ManagementObject["ifHCOutUcastOctets"] = value; }
		}


		public ulong? ifHCOutUcastPkts
		{
			get { return ManagementObject["ifHCOutUcastPkts"] as ulong?; }
			set { ManagementObject["ifHCOutUcastPkts"] = value; }
		}


		public ulong? ifInDiscards
		{
			get { return ManagementObject["ifInDiscards"] as ulong?; }
			set { ManagementObject["ifInDiscards"] = value; }
		}


		public ulong? ifInErrors
		{
			get { return ManagementObject["ifInErrors"] as ulong?; }
			set { ManagementObject["ifInErrors"] = value; }
		}


		public ulong? ifOutDiscards
		{
			get { return ManagementObject["ifOutDiscards"] as ulong?; }
			set { ManagementObject["ifOutDiscards"] = value; }
		}


		public ulong? ifOutErrors
		{
			get { return ManagementObject["ifOutErrors"] as ulong?; }
			set { ManagementObject["ifOutErrors"] = value; }
		}


		/// <summary>
		/// This is read as uint?, unlike the ulong? counters, so a value boxed as ulong would come
		/// back null here.
		/// </summary>
		public uint? SupportedStatistics
		{
			get { return ManagementObject["SupportedStatistics"] as uint?; }
			set { ManagementObject["SupportedStatistics"] = value; }
		}

		/// <summary>
		/// Enumerates instances of MSNdis_StatisticsInfo.
		/// </summary>
		/// <param name="computerName">Specify the computer name, the default value is localhost</param>
		/// <param name="filter">The condition in the query</param>
		/// <param name="connectTimeout">Specify the timeout value, default is 20 mins</param>
		/// <returns>Returns all instances of MSNdis_StatisticsInfo</returns>
		public static IList<MSNdis_StatisticsInfo> GetInstances(String computerName = ".", String filter = "", int connectTimeout = 20)
		{
			var result = new List<MSNdis_StatisticsInfo>();

			// With the default computerName "." the path becomes \\.\Root\WMI, the local machine;
			// Connect throws if the scope cannot be reached.
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();

			string queryString = "select * from MSNdis_StatisticsInfo";
			// A null or empty filter adds no clause. Otherwise the text is appended as given, so
			// "SupportedStatistics > 0" yields "select * from MSNdis_StatisticsInfo where
			// SupportedStatistics > 0".
			if (!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter;
			}

			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			// connectTimeout counts minutes, so the default 20 becomes a 20-minute timeout.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			// Get runs the query here, and each result is wrapped in order. When nothing matches,
			// the returned list is empty rather than null.
			foreach (var instance in searcher.Get())
			{
				result.Add(new MSNdis_StatisticsInfo((ManagementObject)instance));
			}

			return result;
		}
	}
	#endregion
}
#pragma warning restore CA1822 // Mark members as static
#pragma warning restore CA1807 // Avoid unused local variables
#pragma warning restore CS1591

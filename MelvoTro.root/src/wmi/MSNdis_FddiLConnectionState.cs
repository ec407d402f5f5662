#pragma warning disable CA1822 // Mark members as static
#pragma warning disable CA1807 // Avoid unused local variables
#pragma warning disable CS1591

namespace MelvoTro.root.wmi
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Management;

	#region Workaround Suggested by Microsoft Nov. 2005 - The Following Represents a WMI Extension Class Used to Return Nullable Properties
	public class MSNdis_FddiLConnectionState
	{
		/// <summary>
		/// Initializes a new instance of the MSNdis_FddiLConnectionState class.
		/// </summary>
		/// <param name="obj">Management object of MSNdis_FddiLConnectionState class</param>
		public MSNdis_FddiLConnectionState(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// MSNdis_FddiLConnectionState relative path object.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }


		/// <summary>
		/// If True, the miniport is currently in an active state, either D0PowerState or D1PowerState.
		/// </summary>
		public bool? Active
		{
			get { return ManagementObject["Active"] as bool?; }
			set { ManagementObject["Active"] = value; }
		}


		/// <summary>
		/// Unique identifier of the adapter on which the query is being made.
		/// Read-Only property.
		/// </summary>
		public string InstanceName
		{
			get { return ManagementObject["InstanceName"] as string; }
			set { ManagementObject["InstanceName"] = value; }
		}


		/// <summary>
		/// Contains the current state of the physical connection on a Fiber Distributed Data Interface (FDDI) LAN. The miniport driver supports this OID if the driver determines the links on the dual ring. This value is enumerated in the FDDI_LCONNECTION_STATE enumeration type.  Value	Description 
		///0      FDDI_LCONNECT_OFF
		///
		///The connection is off.
		///
		///1      FDDI_LCONNECT_BREAK
		///
		///The connection is in the break state.
		///
		///2      FDDI_LCONNECT_TRACE
		///
		///The connection is in the trace state.
		///
		///3      FDDI_LCONNECT_CONNECT
		///
		///The connection is in the connect state.
		///
		///4      FDDI_LCONNECT_NEXT
		///
		///The connection is in the next state.
		///
		///5      FDDI_LCONNECT_SIGNAL
		///
		///The connection is in the signal state.
		///
		///6      FDDI_LCONNECT_JOIN
		///
		///The connection is in the join state.
		///
		///7      FDDI_LCONNECT_VERIFY
		///
		///The connection is in the verify state.
		///
		///8      FDDI_LCONNECT_ACTIVE
		///
		///The connection is active.
		///
		///9      FDDI_LCONNECT_MAINTENANCE
		///
		///The connection is in the maintenance state.
		/// </summary>
		public uint? NdisFddiLConnectionState
		{
			get { return ManagementObject["NdisFddiLConnectionState"] as uint?; }
			set { ManagementObject["NdisFddiLConnectionState"] = value; }
		}

		/// <summary>
		/// Enumerates instances of MSNdis_FddiLConnectionState.
		/// </summary>
		/// <param name="computerName">Specify the computer name, the default value is localhost</param>
		/// <param name="filter">The condition in the query</param>
		/// <param name="connectTimeout">Specify the timeout value, default is 20 mins</param>
		/// <returns>Returns all instances of MSNdis_FddiLConnectionState</returns>
		public static IList<MSNdis_FddiLConnectionState> GetInstances(String computerName = ".", String filter = "", int connectTimeout = 20)
		{
			var result = new List<MSNdis_FddiLConnectionState>();

			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();

			string queryString = "select * from MSNdis_FddiLConnectionState";
			if (!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter;
			}

			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (var instance in searcher.Get())
			{
				result.Add(new MSNdis_FddiLConnectionState((ManagementObject)instance));
			}

			return result;
		}
	}
	#endregion
}
#pragma warning restore CA1822 // Mark members as static
#pragma warning restore CA1807 // Avoid unused local variables
#pragma warning restore CS1591

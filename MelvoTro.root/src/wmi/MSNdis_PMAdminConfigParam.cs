#pragma warning disable CA1822 // Mark members as static
#pragma warning disable CA1807 // Avoid unused local variables
#pragma warning disable CS1591

namespace MelvoTro.root.wmi
{
	using System;
	using System.Collections.Generic;
	using System.Management;

	#region Workaround Suggested by Microsoft Nov. 2005 - The Following Represents a WMI Extension Class Used to Return Nullable Properties
	public class MSNdis_PMAdminConfigParam
	{
		/// <summary>
		/// Initializes a new instance of the MSNdis_PMAdminConfigParam class.
		/// </summary>
		/// <param name="obj">Management object of MSNdis_PMAdminConfigParam class</param>
		public MSNdis_PMAdminConfigParam(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// MSNdis_PMAdminConfigParam relative path object.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }


		///Each member of the NDIS_VAR_DATA_DESC structure holds a value in the range 0 through 255. 
		///If the VarData member holds a null-terminated string, you can compare the first VarDataLen-1 characters of the field with the actual string.
		public object DeviceSleepOnDisconnect
		{
			get { return ManagementObject["DeviceSleepOnDisconnect"]; }
			set { ManagementObject["DeviceSleepOnDisconnect"] = value; }
		}


		/// <summary>
		/// NDIS_OBJECT_HEADER
		/// This structure defines the current version of an NDIS object header. For more information, see Version Headers.
		/// </summary>
		public object Header
		{
			get { return ManagementObject["Header"]; }
			set { ManagementObject["Header"] = value; }
		}


		/// <summary>
		/// Specifies whether the driver needs to handle ARP offload.
		/// </summary>
		public object PMARPOffload
		{
			get { return ManagementObject["PMARPOffload"]; }
			set { ManagementObject["PMARPOffload"] = value; }
		}


		/// <summary>
		/// Specifies whether the driver needs to handle Neighbor Discovery Protocol (NDP) offload.
		/// </summary>
		public object PMNDOffload
		{
			get { return ManagementObject["PMNDOffload"]; }
			set { ManagementObject["PMNDOffload"] = value; }
		}


		/// <summary>
		/// Specifies whether the driver needs to handle wakeup on key renegotiation.
		/// </summary>
		public object PMWiFiRekeyOffload
		{
			get { return ManagementObject["PMWiFiRekeyOffload"]; }
			set { ManagementObject["PMWiFiRekeyOffload"] = value; }
		}


		/// <summary>
		/// Indicates whether the NIC (and the NIC's driver) should support wakeup on Magic Packet.
		/// </summary>
		public object WakeOnMagicPacket
		{
			get { return ManagementObject["WakeOnMagicPacket"]; }
			set { ManagementObject["WakeOnMagicPacket"] = value; }
		}


		/// <summary>
		/// Indicates whether the NIC (and the NIC's driver) should support wakeup on Pattern Match.
		/// </summary>
		public object WakeOnPattern
		{
			get { return ManagementObject["WakeOnPattern"]; }
			set { ManagementObject["WakeOnPattern"] = value; }
		}

		/// <summary>
		/// Enumerates instances of MSNdis_PMAdminConfigParam.
		/// </summary>
		/// <param name="computerName">Specify the computer name, the default value is localhost</param>
		/// <param name="filter">The condition in the query</param>
		/// <param name="connectTimeout">Specify the timeout value, default is 20 mins</param>
		/// <returns>Returns all instances of MSNdis_PMAdminConfigParam</returns>
		public static IList<MSNdis_PMAdminConfigParam> GetInstances(String computerName = ".", String filter = "", int connectTimeout = 20)
		{
			var result = new List<MSNdis_PMAdminConfigParam>();

			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();

			string queryString = "select * from MSNdis_PMAdminConfigParam";
			if (!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter;
			}

			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (var instance in searcher.Get())
			{
				result.Add(new MSNdis_PMAdminConfigParam((ManagementObject)instance));
			}

			return result;
		}
	}
	#endregion
}
#pragma warning restore CA1822 // Mark members as static
#pragma warning restore CA1807 // Avoid unused local variables
#pragma warning restore CS1591

#pragma warning disable CA1822 // Mark members as static
#pragma warning disable CA1807 // Avoid unused local variables
#pragma warning disable CS1591

namespace MelvoTro.root.wmi
{
	using System;
	using System.Collections.Generic;
	using System.Management;

	#region Workaround Suggested by Microsoft Nov. 2005 - The Following Represents a WMI Extension Class Used to Return Nullable Properties
	public class MSNdis_80211_BaseServiceSetIdentifier
	{
		/// <summary>
		/// Initializes a new instance of the MSNdis_80211_BaseServiceSetIdentifier class.
		/// </summary>
		/// <param name="obj">Management object of MSNdis_80211_BaseServiceSetIdentifier class</param>
		public MSNdis_80211_BaseServiceSetIdentifier(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// MSNdis_80211_BaseServiceSetIdentifier relative path object.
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
		/// Specifies the MAC address of the network adapter on which an IEEE 802.11 station is associated with a BSS. Indicates an attempt to change the currently associated IEEE 802.11 basic service set (BSS). An appropriately sized buffer must be supplied in the InformationBuffer, and the SetOID method buffer length must be set to the size (in bytes) of the NDIS_802_11_MAC_ADDRESS structure, before sending the OID. The client should supply a valid Media Access Control (MAC) address in the BSSID OID buffer. A server can set a BSSID OID buffer's value to all 0x00s or all 0xFFs to indicate that the server should restart searching for a BSS.
		/// </summary>
		public byte?[] Ndis80211MacAddress
		{
			get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Ndis80211MacAddress"]); }
			set { ManagementObject["Ndis80211MacAddress"] = value; }
		}

		/// <summary>
		/// Enumerates instances of MSNdis_80211_BaseServiceSetIdentifier.
		/// </summary>
		/// <param name="computerName">Specify the computer name, the default value is localhost</param>
		/// <param name="filter">The condition in the query</param>
		/// <param name="connectTimeout">Specify the timeout value, default is 20 mins</param>
		/// <returns>Returns all instances of MSNdis_80211_BaseServiceSetIdentifier</returns>
		public static IList<MSNdis_80211_BaseServiceSetIdentifier> GetInstances(String computerName = ".", String filter = "", int connectTimeout = 20)
		{
			var result = new List<MSNdis_80211_BaseServiceSetIdentifier>();

			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();

			string queryString = "select * from MSNdis_80211_BaseServiceSetIdentifier";
			if (!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter;
			}

			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (var instance in searcher.Get())
			{
				result.Add(new MSNdis_80211_BaseServiceSetIdentifier((ManagementObject)instance));
			}

			return result;
		}
	}
	#endregion
}
#pragma warning restore CA1822 // Mark members as static
#pragma warning restore CA1807 // Avoid unused local variables
#pragma warning restore CS1591

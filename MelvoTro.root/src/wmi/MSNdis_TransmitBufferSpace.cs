#pragma warning disable CA1822 // Mark members as static
#pragma warning disable CA1807 // Avoid unused local variables
#pragma warning disable CS1591

namespace MelvoTro.root.wmi
{
	using System;
	using System.Collections.Generic;
	using System.Management;

	#region Workaround Suggested by Microsoft Nov. 2005 - The Following Represents a WMI Extension Class Used to Return Nullable Properties
	public class MSNdis_TransmitBufferSpace
	{
		/// <summary>
		/// Initializes a new instance of the MSNdis_TransmitBufferSpace class.
		/// </summary>
		/// <param name="obj">Management object of MSNdis_TransmitBufferSpace class</param>
		public MSNdis_TransmitBufferSpace(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// MSNdis_TransmitBufferSpace relative path object.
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
		/// Specifies the total amount of memory available to buffer outgoing data in the network adapter. This value does not include memory allocated below the NDIS interface on the host. Specifies the total space that is available to buffer outgoing data on the network adapter. The miniport driver sets this OID's current value as an attempt to conserve memory that is used by the adapter and must be between the value of the OID_GEN_MAXIMUM_TOTAL_SIZE OID and zero. The actual space that is allocated on the adapter is the closest value to this allocation that a particular miniport can provide.
		/// </summary>
		public uint? NdisTransmitBufferSpace
		{
			get { return ManagementObject["NdisTransmitBufferSpace"] as uint?; }
			set { ManagementObject["NdisTransmitBufferSpace"] = value; }
		}

		/// <summary>
		/// Enumerates instances of MSNdis_TransmitBufferSpace.
		/// </summary>
		/// <param name="computerName">Specify the computer name, the default value is localhost</param>
		/// <param name="filter">The condition in the query</param>
		/// <param name="connectTimeout">Specify the timeout value, default is 20 mins</param>
		/// <returns>Returns all instances of MSNdis_TransmitBufferSpace</returns>
		public static IList<MSNdis_TransmitBufferSpace> GetInstances(String computerName = ".", String filter = "", int connectTimeout = 20)
		{
			var result = new List<MSNdis_TransmitBufferSpace>();

			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();

			string queryString = "select * from MSNdis_TransmitBufferSpace";
			if (!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter;
			}

			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (var instance in searcher.Get())
			{
				result.Add(new MSNdis_TransmitBufferSpace((ManagementObject)instance));
			}

			return result;
		}
	}
	#endregion
}
#pragma warning restore CA1822 // Mark members as static
#pragma warning restore CA1807 // Avoid unused local variables
#pragma warning restore CS1591

#pragma warning disable CA1822 // Mark members as static
#pragma warning disable CA1807 // Avoid unused local variables
#pragma warning disable CS1591

namespace MelvoTro.root.wmi
{
	using System;
	using System.Collections.Generic;
	using System.Management;

	#region Workaround Suggested by Microsoft Nov. 2005 - The Following Represents a WMI Extension Class Used to Return Nullable Properties
	public class MSNdis_CurrentLookahead
	{
		/// <summary>
		/// Initializes a new instance of the MSNdis_CurrentLookahead class.
		/// </summary>
		/// <param name="obj">Management object of MSNdis_CurrentLookahead class</param>
		public MSNdis_CurrentLookahead(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// MSNdis_CurrentLookahead relative path object.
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
		/// Specifies the size (in bytes) of that portion of the received network data that the protocol driver specifies. This OID indicates the size of the network architecture-dependent header that precedes the network data. On a send, the adapter informs the protocol driver of this size when it calls the ProtocolReceive function or passes a packet array to the ProtocolReceivePacket function. The protocol driver then determines the size of the request to be passed to the adapter. On a query or set, the protocol driver specifies the size of the look-ahead buffer to be passed to the adapter. The protocol driver typically specifies a size large enough to contain at least the network architecture-dependent header. A driver can determine the best value for this OID during initialization by querying the adapter for OID_GEN_MAXIMUM_LOOKAHEAD.
		/// </summary>
		public uint? NdisCurrentLookahead
		{
			get { return ManagementObject["NdisCurrentLookahead"] as uint?; }
			set { ManagementObject["NdisCurrentLookahead"] = value; }
		}

		/// <summary>
		/// Enumerates instances of MSNdis_CurrentLookahead.
		/// </summary>
		/// <param name="computerName">Specify the computer name, the default value is localhost</param>
		/// <param name="filter">The condition in the query</param>
		/// <param name="connectTimeout">Specify the timeout value, default is 20 mins</param>
		/// <returns>Returns all instances of MSNdis_CurrentLookahead</returns>
		public static IList<MSNdis_CurrentLookahead> GetInstances(String computerName = ".", String filter = "", int connectTimeout = 20)
		{
			var result = new List<MSNdis_CurrentLookahead>();

			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();

			string queryString = "select * from MSNdis_CurrentLookahead";
			if (!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter;
			}

			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (var instance in searcher.Get())
			{
				result.Add(new MSNdis_CurrentLookahead((ManagementObject)instance));
			}

			return result;
		}
	}
	#endregion
}
#pragma warning restore CA1822 // Mark members as static
#pragma warning restore CA1807 // Avoid unused local variables
#pragma warning restore CS1591

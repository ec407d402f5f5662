#pragma warning disable CA1822 // Mark members as static
#pragma warning disable CA1807 // Avoid unused local variables
#pragma warning disable CS1591

namespace MelvoTro.root.wmi
{
	using System;
	using System.Collections.Generic;
	using System.Management;

	#region Workaround Suggested by Microsoft Nov. 2005 - The Following Represents a WMI Extension Class Used to Return Nullable Properties
	public class MSNdis_ReceiveBlockSize
	{
		/// <summary>
		/// Initializes a new instance of the MSNdis_ReceiveBlockSize class.
		/// </summary>
		/// <param name="obj">Management object of MSNdis_ReceiveBlockSize class</param>
		public MSNdis_ReceiveBlockSize(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// MSNdis_ReceiveBlockSize relative path object.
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
		/// Contains the size, in memory, of the largest individual received packet for a protocol driver.
		/// </summary>
		public uint? NdisReceiveBlockSize
		{
			get { return ManagementObject["NdisReceiveBlockSize"] as uint?; }
			set { ManagementObject["NdisReceiveBlockSize"] = value; }
		}

		/// <summary>
		/// Enumerates instances of MSNdis_ReceiveBlockSize.
		/// </summary>
		/// <param name="computerName">Specify the computer name, the default value is localhost</param>
		/// <param name="filter">The condition in the query</param>
		/// <param name="connectTimeout">Specify the timeout value, default is 20 mins</param>
		/// <returns>Returns all instances of MSNdis_ReceiveBlockSize</returns>
		public static IList<MSNdis_ReceiveBlockSize> GetInstances(String computerName = ".", String filter = "", int connectTimeout = 20)
		{
			var result = new List<MSNdis_ReceiveBlockSize>();

			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();

			string queryString = "select * from MSNdis_ReceiveBlockSize";
			if (!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter;
			}

			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (var instance in searcher.Get())
			{
				result.Add(new MSNdis_ReceiveBlockSize((ManagementObject)instance));
			}

			return result;
		}
	}
	#endregion
}
#pragma warning restore CA1822 // Mark members as static
#pragma warning restore CA1807 // Avoid unused local variables
#pragma warning restore CS1591

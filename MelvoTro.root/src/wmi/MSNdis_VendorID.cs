#pragma warning disable CA1822 // Mark members as static
#pragma warning disable CA1807 // Avoid unused local variables
#pragma warning disable CS1591

namespace MelvoTro.root.wmi
{
	using System;
	using System.Collections.Generic;
	using System.Management;

	#region Workaround Suggested by Microsoft Nov. 2005 - The Following Represents a WMI Extension Class Used to Return Nullable Properties
	public class MSNdis_VendorID
	{
		/// <summary>
		/// Initializes a new instance of the MSNdis_VendorID class.
		/// </summary>
		/// <param name="obj">Management object of MSNdis_VendorID class</param>
		public MSNdis_VendorID(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// MSNdis_VendorID relative path object.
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
		/// Contains the adapter vendor's NIC code. This code has a three-byte length. The IEEE assigns this number to the vendor, and the vendor typically assigns the code to correspond to the network adapter's part number. If either the adapter hardware or the software driver cannot resolve the vendor's identity, the adapter or driver should return 0xFFFFFF.
		/// </summary>
		public uint? NdisVendorID
		{
			get { return ManagementObject["NdisVendorID"] as uint?; }
			set { ManagementObject["NdisVendorID"] = value; }
		}

		/// <summary>
		/// Enumerates instances of MSNdis_VendorID.
		/// </summary>
		/// <param name="computerName">Specify the computer name, the default value is localhost</param>
		/// <param name="filter">The condition in the query</param>
		/// <param name="connectTimeout">Specify the timeout value, default is 20 mins</param>
		/// <returns>Returns all instances of MSNdis_VendorID</returns>
		public static IList<MSNdis_VendorID> GetInstances(String computerName = ".", String filter = "", int connectTimeout = 20)
		{
			var result = new List<MSNdis_VendorID>();

			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();

			string queryString = "select * from MSNdis_VendorID";
			if (!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter;
			}

			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (var instance in searcher.Get())
			{
				result.Add(new MSNdis_VendorID((ManagementObject)instance));
			}

			return result;
		}
	}
	#endregion
}
#pragma warning restore CA1822 // Mark members as static
#pragma warning restore CA1807 // Avoid unused local variables
#pragma warning restore CS1591

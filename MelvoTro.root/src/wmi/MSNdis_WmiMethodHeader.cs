#pragma warning disable CA1822 // Mark members as static
#pragma warning disable CA1807 // Avoid unused local variables
#pragma warning disable CS1591

namespace MelvoTro.root.wmi
{
	using System;
	using System.Collections.Generic;
	using System.Management;

	#region Workaround Suggested by Microsoft Nov. 2005 - The Following Represents a WMI Extension Class Used to Return Nullable Properties
	public class MSNdis_WmiMethodHeader
	{
		/// <summary>
		/// Initializes a new instance of the MSNdis_WmiMethodHeader class.
		/// </summary>
		/// <param name="obj">Management object of MSNdis_WmiMethodHeader class</param>
		public MSNdis_WmiMethodHeader(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// MSNdis_WmiMethodHeader relative path object.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }


		/// <summary>
		/// NDIS_OBJECT_HEADER
		/// This structure defines the current version of an NDIS object header. For more information, see Version Headers.
		/// </summary>
		public object Header
		{
			get { return ManagementObject["Header"]; }
			set { ManagementObject["Header"] = value; }
		}


		public ulong? NetLuid
		{
			get { return ManagementObject["NetLuid"] as ulong?; }
			set { ManagementObject["NetLuid"] = value; }
		}


		public uint? Padding
		{
			get { return ManagementObject["Padding"] as uint?; }
			set { ManagementObject["Padding"] = value; }
		}


		public uint? PortNumber
		{
			get { return ManagementObject["PortNumber"] as uint?; }
			set { ManagementObject["PortNumber"] = value; }
		}


		public ulong? RequestId
		{
			get { return ManagementObject["RequestId"] as ulong?; }
			set { ManagementObject["RequestId"] = value; }
		}


		public uint? Timeout
		{
			get { return ManagementObject["Timeout"] as uint?; }
			set { ManagementObject["Timeout"] = value; }
		}

		/// <summary>
		/// Enumerates instances of MSNdis_WmiMethodHeader.
		/// </summary>
		/// <param name="computerName">Specify the computer name, the default value is localhost</param>
		/// <param name="filter">The condition in the query</param>
		/// <param name="connectTimeout">Specify the timeout value, default is 20 mins</param>
		/// <returns>Returns all instances of MSNdis_WmiMethodHeader</returns>
		public static IList<MSNdis_WmiMethodHeader> GetInstances(String computerName = ".", String filter = "", int connectTimeout = 20)
		{
			var result = new List<MSNdis_WmiMethodHeader>();

			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();

			string queryString = "select * from MSNdis_WmiMethodHeader";
			if (!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter;
			}

			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (var instance in searcher.Get())
			{
				result.Add(new MSNdis_WmiMethodHeader((ManagementObject)instance));
			}

			return result;
		}
	}
	#endregion
}
#pragma warning restore CA1822 // Mark members as static
#pragma warning restore CA1807 // Avoid unused local variables
#pragma warning restore CS1591

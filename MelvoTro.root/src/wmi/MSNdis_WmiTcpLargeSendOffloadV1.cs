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
	public class MSNdis_WmiTcpLargeSendOffloadV1
	{
		/// <summary>
		/// Initializes a new instance of the MSNdis_WmiTcpLargeSendOffloadV1 class.
		/// </summary>
		/// <param name="obj">Management object of MSNdis_WmiTcpLargeSendOffloadV1 class</param>
		public MSNdis_WmiTcpLargeSendOffloadV1(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// MSNdis_WmiTcpLargeSendOffloadV1 relative path object.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }


		///This property can have one of the following values:
		///<table border="0">
		///
		///
		///<tr><th>Semantics</th><th>Description</th></tr>
		///
		///
		///<tr><td> NdisOffloadEncapsulationOther</td><td> Other encapsulation</td></tr>
		///
		///
		///<tr><td> NdisOffloadEncapsulationIEEE_802_3</td><td> IEEE 802.3 encapsulation</td></tr>
		///
		///
		///<tr><td> NdisOffloadEncapsulationIEEE_802_5</td><td> IEEE 802.5 encapsulation</td></tr>
		///
		///
		///<tr><td>  NdisOffloadEncapsulationIEEE_802_11</td><td> IEEE 802.11 encapsulation</td></tr>
		///
		///
		///<tr><td>  NdisOffloadEncapsulationNull</td><td> Null encapsulation</td></tr>
		///
		///
		///<tr><td> Other values</td><td> Reserved</td></tr></table>
		public object WmiIPv4
		{
			get { return ManagementObject["WmiIPv4"]; }
			set { ManagementObject["WmiIPv4"] = value; }
		}

		/// <summary>
		/// Enumerates instances of MSNdis_WmiTcpLargeSendOffloadV1.
		/// </summary>
		/// <param name="computerName">Specify the computer name, the default value is localhost</param>
		/// <param name="filter">The condition in the query</param>
		/// <param name="connectTimeout">Specify the timeout value, default is 20 mins</param>
		/// <returns>Returns all instances of MSNdis_WmiTcpLargeSendOffloadV1</returns>
		public static IList<MSNdis_WmiTcpLargeSendOffloadV1> GetInstances(String computerName = ".", String filter = "", int connectTimeout = 20)
		{
			var result = new List<MSNdis_WmiTcpLargeSendOffloadV1>();

			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();

			string queryString = "select * from MSNdis_WmiTcpLargeSendOffloadV1";
			if (!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter;
			}

			var query = new ObjectQuery(queryString);
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

				using (var collection = searcher.Get())
				{
					foreach (var instance in collection)
					{
						result.Add(new MSNdis_WmiTcpLargeSendOffloadV1((ManagementObject)instance));
					}
				}
			}

			return result;
		}
	}
	#endregion
}
#pragma warning restore CA1822 // Mark members as static
#pragma warning restore CA1807 // Avoid unused local variables
#pragma warning restore CS1591

using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.microsoft.windows.storage
{
	// RootNamespace: root\Microsoft\Windows\Storage
	// ClassName: MSFT_PartitionToVolume
	// ClassDescription: Path from a partition to a supported underlying volume.  This association is specifically for partitions and volumes within MSFT_Disk. 
	// DisplayName: CIM MSFT_PartitionToVolume
	// The following properties correspond to the Win32 class properties.
	public class MSFT_PartitionToVolume
	{
		// Used to create an instance when there is a ManagementObject from any source.
		public ManagementObject ManagementObject { get; set; }
		// Property Partition description: Specifies a reference to the partition.
		// Property type description: reference
		// Property is nullable: True
		// Property is array: False
		public string Partition
		{
			get
			{
				return ManagementObject["Partition"] as string;
			}
			set
			{
				ManagementObject["Partition"] = value;
			}
		}
		// Property Volume description: Specifies a reference to the Volume.
		// Property type description: reference
		// Property is nullable: True
		// Property is array: False
		public string Volume
		{
			get
			{
				return ManagementObject["Volume"] as string;
			}
			set
			{
				ManagementObject["Volume"] = value;
			}
		}
		// Constructor 1
		public MSFT_PartitionToVolume(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		#region Enumerate Instances
		// GetInstances() method translates to a CIM EnumerateInstances call.
		// WMI Namespace path (ROOT\Microsoft\Windows\Storage)).
		// <param name="computerName">Name of the computer*</param>
		// <param name="filter">Used to filter the results. This value would be the WHERE clause in a WQL (Windows Query Language) statement.</param>
		// <param name="connectTimeout">Timeout in seconds to connect to remote computer. Default timeout is 20 seconds.</param>
		// <returns>List of MSFT_PartitionToVolume objects that represent the results of this EnumerateInstances operation.</returns>
		public static IList<MSFT_PartitionToVolume> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var instances = new List<MSFT_PartitionToVolume>();
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			var queryString = "select * from MSFT_PartitionToVolume";
			if (!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);
				using (var results = searcher.Get())
					foreach (ManagementObject obj in results)
						instances.Add(new MSFT_PartitionToVolume(obj));
			}
			return instances;
		}
		#endregion
		#region Methods
		#endregion
	}
}

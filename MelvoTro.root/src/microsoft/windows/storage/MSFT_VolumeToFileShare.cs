using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.microsoft.windows.storage
{
	// RootNamespace: root\Microsoft\Windows\Storage
	// ClassName: MSFT_VolumeToFileShare
	// ClassDescription: Path from a volume to a supported underlying file share. 
	// DisplayName: CIM FileShare Volume
	// The following properties correspond to the Win32 class properties.
	public class MSFT_VolumeToFileShare
	{
		// Used to create an instance when there is a ManagementObject from any source.
		public ManagementObject ManagementObject { get; set; }
		// Property FileShare description: FileShare Id
		// Property type description: reference
		// Property is nullable: True
		// Property is array: False
		public string FileShare
		{
			get
			{
				return ManagementObject["FileShare"] as string;
			}
			set
			{
				ManagementObject["FileShare"] = value;
			}
		}
		// Property Volume description: Volume Id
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
		public MSFT_VolumeToFileShare(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		#region Enumerate Instances
		// GetInstances() method translates to a CIM EnumerateInstances call.
		// WMI Namespace path (ROOT\Microsoft\Windows\Storage)).
		// <param name="computerName">Name of the computer*</param>
		// <param name="filter">Used to filter the results. This value would be the WHERE clause in a WQL (Windows Query Language) statement.</param>
		// <param name="connectTimeout">Timeout in seconds to connect to remote computer. Default timeout is 20 seconds.</param>
		// <returns>List of MSFT_VolumeToFileShare objects that represent the results of this EnumerateInstances operation.</returns>
		public static IList<MSFT_VolumeToFileShare> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var instances = new List<MSFT_VolumeToFileShare>();
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			var queryString = "select * from MSFT_VolumeToFileShare";
			if (!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);
				using (var results = searcher.Get())
				{
					foreach (ManagementObject obj in results)
						instances.Add(new MSFT_VolumeToFileShare(obj));
				}
			}
			return instances;
		}
		#endregion
		#region Methods
		#endregion
	}
}

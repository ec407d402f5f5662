using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.microsoft.windows.storage
{
	// RootNamespace: root\Microsoft\Windows\Storage
	// ClassName: MSFT_iSCSIConnectionToDisk
	// ClassDescription: Association for iSCSI connection objects and Disk objects. 
	// DisplayName: STORAGE_ISCSI_CONNECTION_TO_DISK
	// The following properties correspond to the Win32 class properties.
	public class MSFT_iSCSIConnectionToDisk
	{
		// Used to create an instance when there is a ManagementObject from any source.
		public ManagementObject ManagementObject { get; set; }
		// Property Disk description: Disk object id.
		// Property type description: reference
		// Property is nullable: True
		// Property is array: False
		public string Disk
		{
			get
			{
				return ManagementObject["Disk"] as string;
			}
			set
			{
				ManagementObject["Disk"] = value;
			}
		}
		// Property iSCSIConnection description: iSCSI connection object id.
		// Property type description: reference
		// Property is nullable: True
		// Property is array: False
		public string iSCSIConnection
		{
			get
			{
				return ManagementObject["iSCSIConnection"] as string;
			}
			set
			{
				ManagementObject["iSCSIConnection"] = value;
			}
		}
		// Constructor 1
		public MSFT_iSCSIConnectionToDisk(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		#region Enumerate Instances
		// GetInstances() method translates to a CIM EnumerateInstances call.
		// WMI Namespace path (ROOT\Microsoft\Windows\Storage)).
		// <param name="computerName">Name of the computer*</param>
		// <param name="filter">Used to filter the results. This value would be the WHERE clause in a WQL (Windows Query Language) statement.</param>
		// <param name="connectTimeout">Timeout in seconds to connect to remote computer. Default timeout is 20 seconds.</param>
		// <returns>List of MSFT_iSCSIConnectionToDisk objects that represent the results of this EnumerateInstances operation.</returns>
		public static IList<MSFT_iSCSIConnectionToDisk> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var instances = new List<MSFT_iSCSIConnectionToDisk>();
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			var queryString = "select * from MSFT_iSCSIConnectionToDisk";
			if (!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);
			foreach (ManagementObject obj in searcher.Get())
				instances.Add(new MSFT_iSCSIConnectionToDisk(obj));
			return instances;
		}
		#endregion
		#region Methods
		#endregion
	}
}

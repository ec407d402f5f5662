using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.microsoft.windows.storage
{
	// RootNamespace: root\Microsoft\Windows\Storage
	// ClassName: MSFT_FileShareAccessControlEntry
	// ClassDescription: Describes an individual ACL entry (ACE) to be applied to the SMB File share. This class can not be instantiated directly, but the instances of derived classes should be passed to the SetSmbFileShare and other cmdlets which accept SMB file share security configuration values. 
	// DisplayName: CIM SmbPathAcl
	// The following properties correspond to the Win32 class properties.
	public class MSFT_FileShareAccessControlEntry
	{
		// Used to create an instance when there is a ManagementObject from any source.
		public ManagementObject ManagementObject { get; set; }
		// Property AccessControlType description: Describes what type of ACE this is.
		// Property type description: uint32
		// Property is nullable: True
		// Property is array: False
		public System.Nullable<uint> AccessControlType
		{
			get
			{
				return ManagementObject["AccessControlType"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["AccessControlType"] = value;
			}
		}
		// Property AccessRight description: Specifies the type of access control.
		// Property type description: uint32
		// Property is nullable: True
		// Property is array: False
		public System.Nullable<uint> AccessRight
		{
			get
			{
				return ManagementObject["AccessRight"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["AccessRight"] = value;
			}
		}
		// Property AccountName description: String representing the account name for the access control entry (ACE). The format is (Domain\User) or (user@domain.fqdn.com).
		// Property type description: System.String
		// Property is nullable: False
		// Property is array: False
		public string AccountName
		{
			get
			{
				return ManagementObject["AccountName"] as string;
			}
			set
			{
				ManagementObject["AccountName"] = value;
			}
		}
		// Constructor 1
		public MSFT_FileShareAccessControlEntry(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		#region Enumerate Instances
		// GetInstances() method translates to a CIM EnumerateInstances call.
		// WMI Namespace path (ROOT\Microsoft\Windows\Storage)).
		// <param name="computerName">Name of the computer*</param>
		// <param name="filter">Used to filter the results. This value would be the WHERE clause in a WQL (Windows Query Language) statement.</param>
		// <param name="connectTimeout">Timeout in seconds to connect to remote computer. Default timeout is 20 seconds.</param>
		// <returns>List of MSFT_FileShareAccessControlEntry objects that represent the results of this EnumerateInstances operation.</returns>
		public static IList<MSFT_FileShareAccessControlEntry> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var instances = new List<MSFT_FileShareAccessControlEntry>();
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			var queryString = "select * from MSFT_FileShareAccessControlEntry";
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
						instances.Add(new MSFT_FileShareAccessControlEntry(obj));
			}
			return instances;
		}
		#endregion
		#region Methods
		#endregion
	}
}

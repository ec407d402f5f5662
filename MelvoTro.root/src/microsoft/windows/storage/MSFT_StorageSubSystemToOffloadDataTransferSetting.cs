/*
 * Wraps instances of the WMI class MSFT_StorageSubSystemToOffloadDataTransferSetting, whose two
 * properties, StorageSubSystem and OffloadDataTransferSetting, are read and written as strings on
 * a held ManagementObject. GetInstances connects to Root\Microsoft\Windows\Storage on the given
 * machine, runs the select with an optional where clause, and wraps each result. The searcher and
 * result collection are disposed after the loop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
	// Class representing the Winmnagement instance
	public  class MSFT_StorageSubSystemToOffloadDataTransferSetting
	{
		
		public System.Management.ManagementObject ManagementObject {get; set;}
			
		// Property OffloadDataTransferSetting
		public string OffloadDataTransferSetting
		{
			set { ManagementObject["OffloadDataTransferSetting"] = value; } 
			// The as cast yields null when the value is null or not a string, instead of throwing.
			get { return ManagementObject["OffloadDataTransferSetting"] as string; } 
		} 
			
		// Property StorageSubSystem
		public string StorageSubSystem
		{
			set { ManagementObject["StorageSubSystem"] = value; } 
			get { return ManagementObject["StorageSubSystem"] as string; } 
		} 
			
		// Method if needed to setup the wmi object with a connection etc.
		// can be supplied using constructor
		public MSFT_StorageSubSystemToOffloadDataTransferSetting(System.Management.ManagementObject obj) {
			ManagementObject = obj;
		}

		// Static method to retreive a list of objects.
		public static IList<MSFT_StorageSubSystemToOffloadDataTransferSetting> GetInstances (string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<MSFT_StorageSubSystemToOffloadDataTransferSetting> ret = new List<MSFT_StorageSubSystemToOffloadDataTransferSetting>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" +  computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			string query = "select * from MSFT_StorageSubSystemToOffloadDataTransferSetting";
			if (!(System.String.IsNullOrEmpty(filter)))
			{
				// A non-empty filter is appended as raw WQL after where; a null or empty one
				// leaves the plain select.
				query += " where " + filter;
			}
			System.Management.ObjectQuery objectquery = new System.Management.ObjectQuery(query);
			System.Management.ManagementObjectSearcher objectsearcher = new System.Management.ManagementObjectSearcher(scope,objectquery);	
			// The searcher is created before the using block but disposed when the block ends,
			// just as if it were declared in the using statement.
			using (objectsearcher)
			{
				// Timeout in minutes, 20 by default.
				objectsearcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
				using (System.Management.ManagementObjectCollection results = objectsearcher.Get())
				{
					foreach (System.Management.ManagementObject wmi in results)
					{
						ret.Add(new MSFT_StorageSubSystemToOffloadDataTransferSetting(wmi));
					}
				}
			}
			return ret;
		}
		
	}; // End of class
}

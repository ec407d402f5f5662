/*
 * Wraps instances of the WMI class MSFT_StorageObject in Root\Microsoft\Windows\Storage. Its
 * identifier and pass-through properties are exposed as strings that are read from and written to
 * one held ManagementObject. GetInstances connects to the namespace on a given machine, queries
 * the class with an optional where clause and returns one wrapper per result. The searcher and the
 * result collection are disposed once the loop ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
	// Class representing the Winmnagement instance
	public  class MSFT_StorageObject
	{
		
		public System.Management.ManagementObject ManagementObject {get; set;}
			
		// Property ObjectId
		public string ObjectId
		{
			set { ManagementObject["ObjectId"] = value; } 
			// Each string property uses an as cast, so it returns null for a null value or for one
			// that is not a string.
			get { return ManagementObject["ObjectId"] as string; } 
		} 
			
		// Property PassThroughClass
		public string PassThroughClass
		{
			set { ManagementObject["PassThroughClass"] = value; } 
			get { return ManagementObject["PassThroughClass"] as string; } 
		} 
			
		// Property PassThroughIds
		public string PassThroughIds
		{
			set { ManagementObject["PassThroughIds"] = value; } 
			get { return ManagementObject["PassThroughIds"] as string; } 
		} 
			
		// Property PassThroughNamespace
		public string PassThroughNamespace
		{
			set { ManagementObject["PassThroughNamespace"] = value; } 
			get { return ManagementObject["PassThroughNamespace"] as string; } 
		} 
			
		// Property PassThroughServer
		public string PassThroughServer
		{
			set { ManagementObject["PassThroughServer"] = value; } 
			get { return ManagementObject["PassThroughServer"] as string; } 
		} 
			
		// Property UniqueId
		public string UniqueId
		{
			set { ManagementObject["UniqueId"] = value; } 
			get { return ManagementObject["UniqueId"] as string; } 
		} 
			
		// Method if needed to setup the wmi object with a connection etc.
		// can be supplied using constructor
		public MSFT_StorageObject(System.Management.ManagementObject obj) {
			ManagementObject = obj;
		}

		// Static method to retreive a list of objects.
		public static IList<MSFT_StorageObject> GetInstances (string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<MSFT_StorageObject> ret = new List<MSFT_StorageObject>();
			// computerName "." targets the local machine; any other value is placed between the
			// leading backslashes and the namespace path.
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" +  computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			string query = "select * from MSFT_StorageObject";
			if (!(System.String.IsNullOrEmpty(filter)))
			{
				// A null or empty filter leaves the plain select; with ObjectId = 'x' the query
				// becomes select * from MSFT_StorageObject where ObjectId = 'x'.
				query += " where " + filter;
			}
			System.Management.ObjectQuery objectquery = new System.Management.ObjectQuery(query);
			using (System.Management.ManagementObjectSearcher objectsearcher = new System.Management.ManagementObjectSearcher(scope,objectquery))
			{
				// connectTimeout counts minutes, since it fills the minutes argument of TimeSpan.
				objectsearcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
				using (System.Management.ManagementObjectCollection results = objectsearcher.Get())
				{
					foreach (System.Management.ManagementObject wmi in results)
					{
						// Each result is wrapped as returned, in enumeration order.
						ret.Add(new MSFT_StorageObject(wmi));
					}
				}
			}
			return ret;
		}
		
	}; // End of class
}

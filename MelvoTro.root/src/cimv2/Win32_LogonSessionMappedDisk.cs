/*
 * Lists which logon session maps which logical disk on a given computer, wrapping each query
 * result so its two references can be read and set as typed properties. GetInstances connects,
 * builds the WQL text, applies a timeout and wraps each result; the wrapper holds only that
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvoTro.root.cimv2
{
	// Class Win32_LogonSessionMappedDisk
	// Description: Relates the logon session mapping and the disk that is being mapped.
	public class Win32_LogonSessionMappedDisk
	{
		#region Static Helper methods
		public static IList<Win32_LogonSessionMappedDisk> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Win32_LogonSessionMappedDisk> collection = new List<Win32_LogonSessionMappedDisk>();
			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
			scope.Connect();
			var queryString = "select * from Win32_LogonSessionMappedDisk";
			if (!string.IsNullOrEmpty(filter)) 
			{
				// A filter text F produces select * from Win32_LogonSessionMappedDisk where F, so
				// F must use this class's property names and valid WQL.
				queryString += " where " + filter;
			}
			var q = new System.Management.ObjectQuery(queryString);
			using var searcher = new System.Management.ManagementObjectSearcher(scope, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); //set connect timeout.
			using var results = searcher.Get();
			foreach (System.Management.ManagementObject m in results) {
				collection.Add(new Win32_LogonSessionMappedDisk(m));
			}
			return collection;
		}

		#endregion

		/// <summary>
		/// Reference to the underlying management object
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		public Win32_LogonSessionMappedDisk(System.Management.ManagementObject obj)
		{
			this.ManagementObject = obj;
		}
		/// <summary>
		///  A reference to a Win32_LogonSession instance.
		/// </summary>
		public string Antecedent
		{
			get 
			{
				// Returns null both when the property is null and when its value is not a
				// string, so null alone does not tell the two cases apart.
				return ManagementObject["Antecedent"] as string;
			}
			set 
			{
				ManagementObject["Antecedent"] = value;
			}
		}

		/// <summary>
		///  A reference to a Win32_MappedLogicalDisk instance.
		/// </summary>
		public string Dependent
		{
			get 
			{
				return ManagementObject["Dependent"] as string;
			}
			set 
			{
				ManagementObject["Dependent"] = value;
			}
		}
	}
}

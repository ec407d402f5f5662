/*
 * Lists which shared resources are linked to which client connections on a computer, one typed
 * wrapper per root\cimv2 result. GetInstances connects and queries with the optional filter and
 * timeout, then wraps each result; every property then reads or writes the single stored
 * management object.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvoTro.root.cimv2
{
	// Class Win32_ConnectionShare
	// Description: Associates shared resources and their connections.
	public class Win32_ConnectionShare
	{
		#region Static Helper methods
		public static IList<Win32_ConnectionShare> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Win32_ConnectionShare> collection = new List<Win32_ConnectionShare>();
			// With "." the path is \\.\root\cimv2, the local computer; other names reach the same
			// namespace on that host.
			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
			scope.Connect();
			var queryString = "select * from Win32_ConnectionShare";
			if (!string.IsNullOrEmpty(filter)) 
			{
				queryString += " where " + filter;
			}
			var q = new System.Management.ObjectQuery(queryString);
			using var searcher = new System.Management.ManagementObjectSearcher(scope, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); //set connect timeout.
			using var results = searcher.Get();
			foreach (System.Management.ManagementObject m in results) {
				collection.Add(new Win32_ConnectionShare(m));
			}
			// All results are collected before return; an empty match gives an empty list.
			return collection;
		}

		#endregion

		/// <summary>
		/// Reference to the underlying management object
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		public Win32_ConnectionShare(System.Management.ManagementObject obj)
		{
			this.ManagementObject = obj;
		}
		/// <summary>
		///  A reference to Win32_Share instance.
		/// </summary>
		public string Antecedent
		{
			get 
			{
				// Null comes back when the value is absent or not a string.
				return ManagementObject["Antecedent"] as string;
			}
			set 
			{
				ManagementObject["Antecedent"] = value;
			}
		}

		/// <summary>
		///  A reference to Win32_ClientConnection instance.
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

/*
 * Queries the links between load order groups and the services that depend on them on a given
 * computer and wraps each result so its two ends are nullable properties. GetInstances connects,
 * builds a WQL query with an optional where clause, sets a timeout in minutes and wraps each
 * returned object; nothing else is shared.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvoTro.root.cimv2
{
	// Class Win32_LoadOrderGroupServiceDependencies
	// Description: Array value of a listing of either load order group or services that must load before the service
	//              associated with this class.
	public class Win32_LoadOrderGroupServiceDependencies
	{
		#region Static Helper methods
		public static IList<Win32_LoadOrderGroupServiceDependencies> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Win32_LoadOrderGroupServiceDependencies> collection = new List<Win32_LoadOrderGroupServiceDependencies>();
			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
			// A failed connection throws here and ends the method; no partial list is returned.
			scope.Connect();
			var queryString = "select * from Win32_LoadOrderGroupServiceDependencies";
			if (!string.IsNullOrEmpty(filter)) 
			{
				// Filter text F yields select * from Win32_LoadOrderGroupServiceDependencies where
				// F.
				queryString += " where " + filter;
			}
			var q = new System.Management.ObjectQuery(queryString);
			var searcher = new System.Management.ManagementObjectSearcher(scope, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); //set connect timeout.
			foreach (System.Management.ManagementObject m in searcher.Get()) {
				collection.Add(new Win32_LoadOrderGroupServiceDependencies(m));
			}
			return collection;
		}

		#endregion

		/// <summary>
		/// Reference to the underlying management object
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		public Win32_LoadOrderGroupServiceDependencies(System.Management.ManagementObject obj)
		{
			// There is no null check; a null object makes every accessor throw.
			this.ManagementObject = obj;
		}
		/// <summary>
		///  Reference to instance of the Win32_LoadOrderGroup class.
		/// </summary>
		public string Antecedent
		{
			get 
			{
				return ManagementObject["Antecedent"] as string;
			}
			set 
			{
				// This changes only the in-memory object; this class never writes it back.
				ManagementObject["Antecedent"] = value;
			}
		}

		/// <summary>
		///  Reference to a Win32_BaseService instance that has a dependency.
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

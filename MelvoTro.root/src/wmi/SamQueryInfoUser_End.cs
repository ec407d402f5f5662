/*
 * Queries SamQueryInfoUser_End in Root\WMI and wraps each result; the wrapper adds nothing beyond
 * holding the ManagementObject, which callers index by property name.
 */
namespace MelvoTro.root.wmi
{
	using System;
	using System.Management;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;

	public class SamQueryInfoUser_End
	{
		/// <summary>
		/// Public and settable, so it can be replaced after construction; nothing here checks it
		/// for null.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		public SamQueryInfoUser_End(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		public static IList<SamQueryInfoUser_End> GetInstances
			(string computerName = ".", string filter = "",int connectTimeout = 20)
		{
			var result = new List<SamQueryInfoUser_End>();
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			var queryString = "select * from SamQueryInfoUser_End";
			if(!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter; 
			}

			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

			// Get runs the query; each returned object is wrapped once and appended in enumeration
			// order.
			foreach(ManagementObject currentObj in searcher.Get())
			{
				result.Add(new SamQueryInfoUser_End(currentObj));
			}
			return result;
		}

	}

}

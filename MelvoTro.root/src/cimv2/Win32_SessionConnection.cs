/*
 * Queries the session-to-client-connection links on a computer and gives each result a typed
 * wrapper with both ends as string properties. GetInstances drives the flow; a wrapper shares no
 * state beyond its one management object, which callers may also replace through the public
 * setter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvoTro.root.cimv2
{
	// Class Win32_SessionConnection
	// Description: Association class for which Win32_LogonSession is associated to Win32_ClientConnection.
	public class Win32_SessionConnection
	{
		#region Static Helper methods
		public static IList<Win32_SessionConnection> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Win32_SessionConnection> collection = new List<Win32_SessionConnection>();
			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
			scope.Connect();
			var queryString = "select * from Win32_SessionConnection";
			// IsNullOrEmpty treats null and "" alike; a filter made only of spaces still passes
			// and is appended after " where ".
			if (!string.IsNullOrEmpty(filter)) 
			{
				queryString += " where " + filter;
			}
			var q = new System.Management.ObjectQuery(queryString);
			var searcher = new System.Management.ManagementObjectSearcher(scope, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); //set connect timeout.
			foreach (System.Management.ManagementObject m in searcher.Get()) {
				collection.Add(new Win32_SessionConnection(m));
			}
			// The list is built in full before returning, so every result is fetched before the
			// caller sees any.
			return collection;
		}

		#endregion

		/// <summary>
		/// Reference to the underlying management object
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		public Win32_SessionConnection(System.Management.ManagementObject obj)
		{
			this.ManagementObject = obj;
		}
		/// <summary>
		///  A reference to a Win32_ClientConnection instance participating in the session
		/// </summary>
		public string Antecedent
		{
			get 
			{
				// Reads through the indexer on each call, so the value follows any write made to
				// the same object, including through the setter below.
				return ManagementObject["Antecedent"] as string;
			}
			set 
			{
				ManagementObject["Antecedent"] = value;
			}
		}

		/// <summary>
		///  A reference to a Win32_LogonSession instance for which a client computer connection is made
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

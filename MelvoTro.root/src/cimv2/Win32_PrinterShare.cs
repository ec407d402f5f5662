/*
 * Looks up the links between shared printers and printer connections on a computer and wraps each
 * result so its two references are nullable properties. GetInstances connects to root\cimv2,
 * queries with an optional filter and timeout, and builds the wrappers; each one holds only its
 * management object.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvoTro.root.cimv2
{
	// Class Win32_PrinterShare
	// Description: Associates a shared printer and a printer connection.
	public class Win32_PrinterShare
	{
		#region Static Helper methods
		public static IList<Win32_PrinterShare> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Win32_PrinterShare> collection = new List<Win32_PrinterShare>();
			// Concatenation gives \\PRN01\root\cimv2 for computerName PRN01.
			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
			// Connect throws on an unreachable host or denied access, so no query runs in that
			// case.
			scope.Connect();
			var queryString = "select * from Win32_PrinterShare";
			if (!string.IsNullOrEmpty(filter)) 
			{
				queryString += " where " + filter;
			}
			var q = new System.Management.ObjectQuery(queryString);
			var searcher = new System.Management.ManagementObjectSearcher(scope, q);
			// Minutes, not seconds: connectTimeout 1 sets a one-minute limit.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); //set connect timeout.
			foreach (System.Management.ManagementObject m in searcher.Get()) {
				collection.Add(new Win32_PrinterShare(m));
			}
			return collection;
		}

		#endregion

		/// <summary>
		/// Reference to the underlying management object
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		public Win32_PrinterShare(System.Management.ManagementObject obj)
		{
			this.ManagementObject = obj;
		}
		/// <summary>
		///  A reference to Win32_Printer instance.
		/// </summary>
		public string Antecedent
		{
			get 
			{
				return ManagementObject["Antecedent"] as string;
			}
			set 
			{
				ManagementObject["Antecedent"] = value;
			}
		}

		/// <summary>
		///  A reference to Win32_PrinterConfiguration instance.
		/// </summary>
		public string Dependent
		{
			get 
			{
				return ManagementObject["Dependent"] as string;
			}
			set 
			{
				// Null clears the property.
				ManagementObject["Dependent"] = value;
			}
		}
	}
}

/*
 * Queries the pairs of signed Plug and Play drivers and their data files on a computer and wraps
 * each result with its two references as properties. GetInstances is the only loader: it connects,
 * builds the WQL, sets the timeout and wraps each result; an instance keeps just its management
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvoTro.root.cimv2
{
	// Class Win32_PnPSignedDriverCIMDataFile
	// Description: Associates Win32_PnPSignedDriver and CIM_DataFile instances.
	public class Win32_PnPSignedDriverCIMDataFile
	{
		#region Static Helper methods
		public static IList<Win32_PnPSignedDriverCIMDataFile> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Win32_PnPSignedDriverCIMDataFile> collection = new List<Win32_PnPSignedDriverCIMDataFile>();
			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
			scope.Connect();
			var queryString = "select * from Win32_PnPSignedDriverCIMDataFile";
			if (!string.IsNullOrEmpty(filter)) 
			{
				// The filter goes in unchanged, so quoting and escaping any string values inside
				// it are the caller's job.
				queryString += " where " + filter;
			}
			var q = new System.Management.ObjectQuery(queryString);
			var searcher = new System.Management.ManagementObjectSearcher(scope, q);
			// TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds in that order, so 20
			// means twenty minutes.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); //set connect timeout.
			foreach (System.Management.ManagementObject m in searcher.Get()) {
				collection.Add(new Win32_PnPSignedDriverCIMDataFile(m));
			}
			return collection;
		}

		#endregion

		/// <summary>
		/// Reference to the underlying management object
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		public Win32_PnPSignedDriverCIMDataFile(System.Management.ManagementObject obj)
		{
			this.ManagementObject = obj;
		}
		/// <summary>
		///  A reference to the Win32_PnPSignedDriver instance.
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
		///  A reference to the associated file.
		/// </summary>
		public string Dependent
		{
			get 
			{
				return ManagementObject["Dependent"] as string;
			}
			set 
			{
				// The write lands only on the held object; no call in this class commits it to the
				// computer.
				ManagementObject["Dependent"] = value;
			}
		}
	}
}

/*
 * Collects the links between shadow copies and the volumes they were taken of, one wrapper per
 * management object returned by a root\cimv2 query. The static GetInstances does the connecting
 * and querying; instances only read and write the Antecedent and Dependent values held in their
 * stored object.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvoTro.root.cimv2
{
	// Class Win32_ShadowFor
	// Description: Captures relationship between a Win32_ShadowCopy instance and the Win32_Volume instance which
	//              it was made of.
	public class Win32_ShadowFor
	{
		#region Static Helper methods
		public static IList<Win32_ShadowFor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Win32_ShadowFor> collection = new List<Win32_ShadowFor>();
			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
			// Connect comes before the searcher is built, so the search runs on an established
			// scope; errors here propagate to the caller.
			scope.Connect();
			var queryString = "select * from Win32_ShadowFor";
			if (!string.IsNullOrEmpty(filter)) 
			{
				queryString += " where " + filter;
			}
			var q = new System.Management.ObjectQuery(queryString);
			var searcher = new System.Management.ManagementObjectSearcher(scope, q);
			// The timeout is set on the searcher options and read as minutes; 20 becomes twenty
			// minutes, not seconds.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); //set connect timeout.
			foreach (System.Management.ManagementObject m in searcher.Get()) {
				collection.Add(new Win32_ShadowFor(m));
			}
			return collection;
		}

		#endregion

		/// <summary>
		/// Reference to the underlying management object
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		public Win32_ShadowFor(System.Management.ManagementObject obj)
		{
			this.ManagementObject = obj;
		}
		/// <summary>
		///  
		///            The volume that was 'cloned' to create the shadow copy
		///         
		/// </summary>
		public string Antecedent
		{
			get 
			{
				return ManagementObject["Antecedent"] as string;
			}
			set 
			{
				// Setting a value changes only this in-memory object; nothing in this class writes
				// it back to the computer.
				ManagementObject["Antecedent"] = value;
			}
		}

		/// <summary>
		///  
		///            The corresponding shadow copy made by the shadow copy agent.
		///         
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

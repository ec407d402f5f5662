/*
 * Lists which logical device hosts a file system holding an operating system boot image, as
 * reported by a computer's root\cimv2 namespace, with one wrapper per result. GetInstances
 * connects, queries, applies the timeout and wraps; wrappers read and write Antecedent and
 * Dependent straight through their stored object.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvoTro.root.cimv2
{
	// Class CIM_BootOSFromFS
	// Description: The BootOSFromFS association defines a relationship between a LogicalDevice and the FileSystem
	//              that it hosts that contains the boot image for an OperatingSystem. An OperatingSystem can be
	//              booted from multiple FileSystems.
	public class CIM_BootOSFromFS
	{
		#region Static Helper methods
		public static IList<CIM_BootOSFromFS> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<CIM_BootOSFromFS> collection = new List<CIM_BootOSFromFS>();
			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
			scope.Connect();
			var queryString = "select * from CIM_BootOSFromFS";
			// Only null or "" leave out the where clause; any other text is appended after the
			// word where.
			if (!string.IsNullOrEmpty(filter)) 
			{
				queryString += " where " + filter;
			}
			var q = new System.Management.ObjectQuery(queryString);
			var searcher = new System.Management.ManagementObjectSearcher(scope, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); //set connect timeout.
			foreach (System.Management.ManagementObject m in searcher.Get()) {
				// Results are wrapped as the searcher enumerates them, and all are held in memory
				// before the method returns.
				collection.Add(new CIM_BootOSFromFS(m));
			}
			return collection;
		}

		#endregion

		/// <summary>
		/// Reference to the underlying management object
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		public CIM_BootOSFromFS(System.Management.ManagementObject obj)
		{
			// Any object may be passed; nothing checks that it is of this class, and a null object
			// makes every property throw.
			this.ManagementObject = obj;
		}
		/// <summary>
		///  The LogicalDevice hosting the FileSystem instance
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
		///  The FileSystem that contains an OperatingSystem boot image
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

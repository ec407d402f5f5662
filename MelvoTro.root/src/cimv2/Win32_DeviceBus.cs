/*
 * Reads the bus-to-device link records from a computer's root\cimv2 namespace and exposes each
 * record's Antecedent and Dependent ends as nullable properties. Control runs from GetInstances,
 * which connects, queries and constructs one wrapper per object, to the property accessors, which
 * all go through the one stored ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvoTro.root.cimv2
{
	// Class Win32_DeviceBus
	// Description: Represents the Hardware component (bus) into which a portable battery is plugged. A battery
	//              can be plugged into only one module at a time. This association is weak because the definition
	//              of the unit of packaging (PC Card, PCI board or rack card) includes the slot it is plugged
	//              into.
	public class Win32_DeviceBus
	{
		#region Static Helper methods
		public static IList<Win32_DeviceBus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Win32_DeviceBus> collection = new List<Win32_DeviceBus>();
			// The path is built by plain concatenation, so computerName is taken as a host name,
			// or "." for the local computer.
			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
			scope.Connect();
			var queryString = "select * from Win32_DeviceBus";
			if (!string.IsNullOrEmpty(filter)) 
			{
				// A null or empty filter skips the where clause and returns every instance of the
				// class.
				queryString += " where " + filter;
			}
			var q = new System.Management.ObjectQuery(queryString);
			var searcher = new System.Management.ManagementObjectSearcher(scope, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); //set connect timeout.
			// Each result is wrapped in the order the searcher yields it; nothing sorts or removes
			// duplicates.
			foreach (System.Management.ManagementObject m in searcher.Get()) {
				collection.Add(new Win32_DeviceBus(m));
			}
			return collection;
		}

		#endregion

		/// <summary>
		/// Reference to the underlying management object
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		public Win32_DeviceBus(System.Management.ManagementObject obj)
		{
			this.ManagementObject = obj;
		}
		/// <summary>
		///  The hardware component into which the battery is inserted
		/// </summary>
		public string Antecedent
		{
			get 
			{
				return ManagementObject["Antecedent"] as string;
			}
			set 
			{
				// Assigning null stores a null reference, because a null nullable boxes to null,
				// and that clears the property on the held object.
				ManagementObject["Antecedent"] = value;
			}
		}

		/// <summary>
		///  The battery that is connected to the hardware component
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

/*
 * Retrieves the links between sensors and the managed elements they belong to or watch from a
 * computer's root\cimv2 namespace, with one wrapper per result. GetInstances connects, queries,
 * sets the timeout and builds the wrappers; all property access then goes through each wrapper's
 * stored management object.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvoTro.root.cimv2
{
	// Class CIM_AssociatedSensor
	// Description: The AssociatedSensor relationship associates a Sensor with a ManagedSystemElement. The elements
	//              may 'own' the sensor, as in MemoryParityBelowThreshold, or may only be related to the sensor,
	//              as in a sensor monitoring the heat level of a Processor.
	public class CIM_AssociatedSensor
	{
		#region Static Helper methods
		public static IList<CIM_AssociatedSensor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<CIM_AssociatedSensor> collection = new List<CIM_AssociatedSensor>();
			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
			// Connect runs before the searcher is created; if the computer cannot be reached it
			// throws and no query is made.
			scope.Connect();
			var queryString = "select * from CIM_AssociatedSensor";
			if (!string.IsNullOrEmpty(filter)) 
			{
				queryString += " where " + filter;
			}
			var q = new System.Management.ObjectQuery(queryString);
			var searcher = new System.Management.ManagementObjectSearcher(scope, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); //set connect timeout.
			foreach (System.Management.ManagementObject m in searcher.Get()) {
				// The returned list follows the searcher's enumeration order; nothing sorts it or
				// removes duplicates.
				collection.Add(new CIM_AssociatedSensor(m));
			}
			return collection;
		}

		#endregion

		/// <summary>
		/// Reference to the underlying management object
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		public CIM_AssociatedSensor(System.Management.ManagementObject obj)
		{
			this.ManagementObject = obj;
		}
		/// <summary>
		///  Reference to the Sensor associated with a ManagedSystemObject.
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
		///  Reference to the ManagedSystemElement having a Sensor 
		/// </summary>
		public string Dependent
		{
			get 
			{
				// Read fresh on every call; null means the value is absent or not a
				// string.
				return ManagementObject["Dependent"] as string;
			}
			set 
			{
				ManagementObject["Dependent"] = value;
			}
		}
	}
}

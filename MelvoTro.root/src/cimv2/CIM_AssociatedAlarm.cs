/*
 * Gathers the links between alarm devices and the sensors they serve from a computer's root\cimv2
 * namespace and wraps each one as a typed object. The flow is GetInstances, then the constructor
 * for each result, then property reads and writes against the one management object each wrapper
 * stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvoTro.root.cimv2
{
	// Class CIM_AssociatedAlarm
	// Description: The AssociatedAlarm relationship associates an instance of AlarmDevice with one or more Sensors
	//              the alarm is associated to.
	public class CIM_AssociatedAlarm
	{
		#region Static Helper methods
		public static IList<CIM_AssociatedAlarm> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<CIM_AssociatedAlarm> collection = new List<CIM_AssociatedAlarm>();
			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
			// Connect comes first, so an unreachable computer fails before any query is built; the
			// exception is not caught here.
			scope.Connect();
			var queryString = "select * from CIM_AssociatedAlarm";
			if (!string.IsNullOrEmpty(filter)) 
			{
				queryString += " where " + filter;
			}
			var q = new System.Management.ObjectQuery(queryString);
			var searcher = new System.Management.ManagementObjectSearcher(scope, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); //set connect timeout.
			foreach (System.Management.ManagementObject m in searcher.Get()) {
				collection.Add(new CIM_AssociatedAlarm(m));
			}
			// Never returns null; a query with no matches yields an empty list.
			return collection;
		}

		#endregion

		/// <summary>
		/// Reference to the underlying management object
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		public CIM_AssociatedAlarm(System.Management.ManagementObject obj)
		{
			this.ManagementObject = obj;
		}
		/// <summary>
		///  Reference to the alarm device associated with a sensor.
		/// </summary>
		public string Antecedent
		{
			get 
			{
				// The as cast returns null for a missing or differently typed value rather than
				// throwing.
				return ManagementObject["Antecedent"] as string;
			}
			set 
			{
				ManagementObject["Antecedent"] = value;
			}
		}

		/// <summary>
		///  Reference to the Sensor instance what has the Alarm device associated with it.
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

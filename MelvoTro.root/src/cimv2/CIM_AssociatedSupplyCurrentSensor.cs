/*
 * Lists which current sensors monitor which power supplies on a computer, wrapping each root\cimv2
 * result so the sensor, the supply and the MonitoringRange value are typed, writable properties.
 * GetInstances connects, builds the query with an optional where clause, applies a timeout in
 * minutes and wraps each returned object. Every property then reads or writes that single stored
 * object; no values are cached, so replacing ManagementObject changes what all three return.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvoTro.root.cimv2
{
	// Class CIM_AssociatedSupplyCurrentSensor
	// Description: The AssociatedSupplyCurrentSensor relationship is used to associate a CurrentSensor instance
	//              with a PowerSupply instance. This indicates that the current sensor is monitoring the current
	//              for a power supply. This is necessary in the event that a power supply has multiple current
	//              sensors. Previously, power supplies could only have a single current sensor, and it was
	//              modeled using an AssociatedSensor relationship. Because this relationship is 1:M, power
	//              supplies can have either a single current sensor (monitoring the current) OR a set of current
	//              sensor to monitor the current in the various output voltage rails.
	public class CIM_AssociatedSupplyCurrentSensor
	{
		#region Static Helper methods
		public static IList<CIM_AssociatedSupplyCurrentSensor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<CIM_AssociatedSupplyCurrentSensor> collection = new List<CIM_AssociatedSupplyCurrentSensor>();
			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
			scope.Connect();
			var queryString = "select * from CIM_AssociatedSupplyCurrentSensor";
			if (!string.IsNullOrEmpty(filter)) 
			{
				// Example: filter "MonitoringRange = 2" gives select * from
				// CIM_AssociatedSupplyCurrentSensor where MonitoringRange = 2.
				queryString += " where " + filter;
			}
			var q = new System.Management.ObjectQuery(queryString);
			var searcher = new System.Management.ManagementObjectSearcher(scope, q);
			// Set in minutes; the default 20 allows up to twenty minutes for the query.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); //set connect timeout.
			foreach (System.Management.ManagementObject m in searcher.Get()) {
				collection.Add(new CIM_AssociatedSupplyCurrentSensor(m));
			}
			// Returns an empty list, never null, when nothing matches.
			return collection;
		}

		#endregion

		/// <summary>
		/// Reference to the underlying management object
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		public CIM_AssociatedSupplyCurrentSensor(System.Management.ManagementObject obj)
		{
			this.ManagementObject = obj;
		}
		/// <summary>
		///  The reference to the current sensor that is monitoring the Dependent power supply.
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
		///  The power supply that is being monitored with current sensors.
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

		/// <summary>
		///  Certain current sensors monitor output voltage rails on the power supply.
		///  For example, a power supply might have two rails, each monitored by its
		///  own current sensor with its own thresholds and readings.
		/// </summary>
		public uint? MonitoringRange
		{
			get 
			{
				// The uint? cast means a value stored as any other boxed type, such as int, comes
				// back as null rather than being converted.
				return ManagementObject["MonitoringRange"] as uint?;
			}
			set 
			{
				// Assigning null clears the property; a number is stored on the held object only
				// and is not sent back by this class.
				ManagementObject["MonitoringRange"] = value;
			}
		}
	}
}

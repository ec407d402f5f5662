/*
 * Fetches the cooling-device links from root\cimv2 on a local or remote computer and wraps each
 * result so its two reference ends can be read or replaced. GetInstances connects, runs the query
 * and builds one wrapper per returned object; each wrapper keeps only that object.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvoTro.root.cimv2
{
	// Class CIM_AssociatedCooling
	// Description: The AssociatedCooling relationship indicates which cooling device is responsible for cooling
	//              a device.
	public class CIM_AssociatedCooling
	{
		#region Static Helper methods
		public static IList<CIM_AssociatedCooling> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<CIM_AssociatedCooling> collection = new List<CIM_AssociatedCooling>();
			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
			// Any connection failure leaves this method as an exception; nothing is caught, so
			// callers get no partial list.
			scope.Connect();
			var queryString = "select * from CIM_AssociatedCooling";
			if (!string.IsNullOrEmpty(filter)) 
			{
				queryString += " where " + filter;
			}
			var q = new System.Management.ObjectQuery(queryString);
			var searcher = new System.Management.ManagementObjectSearcher(scope, q);
			// The timeout is counted in minutes: connectTimeout 5 becomes a TimeSpan of 0 hours, 5
			// minutes, 0 seconds.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); //set connect timeout.
			foreach (System.Management.ManagementObject m in searcher.Get()) {
				collection.Add(new CIM_AssociatedCooling(m));
			}
			return collection;
		}

		#endregion

		/// <summary>
		/// Reference to the underlying management object
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		public CIM_AssociatedCooling(System.Management.ManagementObject obj)
		{
			// The object is stored without a null check; if it is null, every property getter and
			// setter throws a NullReferenceException.
			this.ManagementObject = obj;
		}
		/// <summary>
		///  Reference to the cooling device that cools another device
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
		///  Reference to the device that is being cooled by another device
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

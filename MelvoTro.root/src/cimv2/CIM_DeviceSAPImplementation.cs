/*
 * Lists which logical devices implement which protocol endpoints on a computer, wrapping each
 * root\cimv2 query result so its two references are typed properties. GetInstances connects,
 * queries and wraps in that order; each wrapper reads and writes through the one management object
 * it holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvoTro.root.cimv2
{
	// Class CIM_DeviceSAPImplementation
	// Description: This association relates instances of LogicalDevice to the ProtocolEndpoints that are bound
	//              to them. An endpoint can only be bound/implemented on one device, but a device may support
	//              multiple endpoints.
	public class CIM_DeviceSAPImplementation
	{
		#region Static Helper methods
		public static IList<CIM_DeviceSAPImplementation> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<CIM_DeviceSAPImplementation> collection = new List<CIM_DeviceSAPImplementation>();
			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
			scope.Connect();
			var queryString = "select * from CIM_DeviceSAPImplementation";
			// A null or empty filter returns every instance; any other text is appended unchanged
			// after the word where.
			if (!string.IsNullOrEmpty(filter)) 
			{
				queryString += " where " + filter;
			}
			var q = new System.Management.ObjectQuery(queryString);
			var searcher = new System.Management.ManagementObjectSearcher(scope, q);
			// Twenty minutes by default, because the value sits in the minutes slot of the
			// TimeSpan.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); //set connect timeout.
			foreach (System.Management.ManagementObject m in searcher.Get()) {
				collection.Add(new CIM_DeviceSAPImplementation(m));
			}
			return collection;
		}

		#endregion

		/// <summary>
		/// Reference to the underlying management object
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		public CIM_DeviceSAPImplementation(System.Management.ManagementObject obj)
		{
			this.ManagementObject = obj;
		}
		/// <summary>
		///  The underlying LogicalDevice 
		/// </summary>
		public string Antecedent
		{
			get 
			{
				return ManagementObject["Antecedent"] as string;
			}
			set 
			{
				// Null clears the value; other values are boxed and stored on the held object
				// only.
				ManagementObject["Antecedent"] = value;
			}
		}

		/// <summary>
		///  The supported service access point 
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

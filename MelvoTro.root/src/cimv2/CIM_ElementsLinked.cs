/*
 * Retrieves the general connection records between managed system elements on a computer and wraps
 * each returned object so both ends can be read or changed. GetInstances carries control from
 * connection through query to wrapping; the wrappers share nothing and keep their object in a
 * public, replaceable property.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvoTro.root.cimv2
{
	// Class CIM_ElementsLinked
	// Description: The ElementsLinked relationship describes a basic connection between a set of ManagedSystemElements.
	//              It is primarily used for a definitive definition of what in the system is physically or logically
	//              'connected' to a particular element. As such, it is a parent of many, more specific, 'connectivity'
	//              relationships.
	public class CIM_ElementsLinked
	{
		#region Static Helper methods
		public static IList<CIM_ElementsLinked> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<CIM_ElementsLinked> collection = new List<CIM_ElementsLinked>();
			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
			scope.Connect();
			// select * asks for every property; the where clause below is the only narrowing.
			var queryString = "select * from CIM_ElementsLinked";
			if (!string.IsNullOrEmpty(filter)) 
			{
				queryString += " where " + filter;
			}
			var q = new System.Management.ObjectQuery(queryString);
			var searcher = new System.Management.ManagementObjectSearcher(scope, q);
			// The timeout lives on the searcher options, and the integer is taken as minutes, so 3
			// means three minutes.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); //set connect timeout.
			foreach (System.Management.ManagementObject m in searcher.Get()) {
				collection.Add(new CIM_ElementsLinked(m));
			}
			return collection;
		}

		#endregion

		/// <summary>
		/// Reference to the underlying management object
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		public CIM_ElementsLinked(System.Management.ManagementObject obj)
		{
			// Replacing ManagementObject later redirects every property to the new object, since
			// no value is cached.
			this.ManagementObject = obj;
		}
		/// <summary>
		///  An antecedent CIM_ManagedSystemElement involved in a connection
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
		///  A dependent CIM_ManagedSystemElement involved in a connection
		/// </summary>
		public string Dependent
		{
			get 
			{
				return ManagementObject["Dependent"] as string;
			}
			set 
			{
				// Assigning null stores a null reference and so clears the property on the held
				// object.
				ManagementObject["Dependent"] = value;
			}
		}
	}
}

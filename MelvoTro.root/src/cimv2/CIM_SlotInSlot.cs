/*
 * Finds records of one slot hosted in another on a given computer and wraps each result as a typed
 * object whose two ends can be read or set. GetInstances performs connect, query and wrap in that
 * fixed order; instances share nothing and each holds one management object.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvoTro.root.cimv2
{
	// Class CIM_SlotInSlot
	// Description: CIM_Slot is mechanism for plugging one 'card' or 'equipment' into another. SlotInSlot relationship
	//              identifies a slot plugged into another.
	public class CIM_SlotInSlot
	{
		#region Static Helper methods
		public static IList<CIM_SlotInSlot> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<CIM_SlotInSlot> collection = new List<CIM_SlotInSlot>();
			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
			scope.Connect();
			// Selects all properties of every instance; the optional where clause added below is
			// the only narrowing.
			var queryString = "select * from CIM_SlotInSlot";
			if (!string.IsNullOrEmpty(filter)) 
			{
				queryString += " where " + filter;
			}
			var q = new System.Management.ObjectQuery(queryString);
			using var searcher = new System.Management.ManagementObjectSearcher(scope, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); //set connect timeout.
			using var results = searcher.Get();
			foreach (System.Management.ManagementObject m in results) {
				// One wrapper is made per result, so a query that matches nothing returns an empty
				// list.
				collection.Add(new CIM_SlotInSlot(m));
			}
			return collection;
		}

		#endregion

		/// <summary>
		/// Reference to the underlying management object
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		public CIM_SlotInSlot(System.Management.ManagementObject obj)
		{
			this.ManagementObject = obj;
		}
		/// <summary>
		///  Reference to the CIM_Slot instance that can host one or more cards.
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
		///  Reference to the CIM_Slot that will be hosted by the Antecedent slot
		/// </summary>
		public string Dependent
		{
			get 
			{
				// Each read goes back to the indexer; the as cast gives null rather than an
				// exception on a type mismatch.
				return ManagementObject["Dependent"] as string;
			}
			set 
			{
				ManagementObject["Dependent"] = value;
			}
		}
	}
}

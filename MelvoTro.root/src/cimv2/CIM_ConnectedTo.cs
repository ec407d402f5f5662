/*
 * Retrieves the peer-to-peer links between physical elements from a computer's root\cimv2
 * namespace and exposes each as a wrapper with Antecedent and Dependent values. The only ways in
 * are GetInstances or the constructor; each wrapper reads and writes straight through its stored
 * management object.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvoTro.root.cimv2
{
	// Class CIM_ConnectedTo
	// Description: The ConnectedTo relationship defines a peer-to-peer connection between physical elements (primarily
	//              for FRD line-card related reasons).
	public class CIM_ConnectedTo
	{
		#region Static Helper methods
		public static IList<CIM_ConnectedTo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<CIM_ConnectedTo> collection = new List<CIM_ConnectedTo>();
			// The default "." targets the local computer; for a remote name the account running
			// this code needs access there, or Connect throws.
			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
			scope.Connect();
			var queryString = "select * from CIM_ConnectedTo";
			if (!string.IsNullOrEmpty(filter)) 
			{
				queryString += " where " + filter;
			}
			var q = new System.Management.ObjectQuery(queryString);
			var searcher = new System.Management.ManagementObjectSearcher(scope, q);
			// The value is read as minutes: the default 20 allows up to twenty minutes.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); //set connect timeout.
			foreach (System.Management.ManagementObject m in searcher.Get()) {
				collection.Add(new CIM_ConnectedTo(m));
			}
			return collection;
		}

		#endregion

		/// <summary>
		/// Reference to the underlying management object
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		public CIM_ConnectedTo(System.Management.ManagementObject obj)
		{
			// The caller's object is stored by reference, so changes made through this wrapper are
			// seen by anyone else holding the same object.
			this.ManagementObject = obj;
		}
		/// <summary>
		///  The first (peer) device in this relationship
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
		///  The second (peer) device in this relationship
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

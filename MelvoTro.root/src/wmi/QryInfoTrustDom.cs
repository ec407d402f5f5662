/*
 * Collects the instances of the WMI class QryInfoTrustDom in root\WMI on the computer named by the
 * caller, which defaults to "." for the local one. Each result is wrapped around its
 * ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management; 

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// QryInfoTrustDom
	/// </summary>
	public class QryInfoTrustDom
	{

		public ManagementObject ManagementObject { get; set; }

		public QryInfoTrustDom(ManagementObject obj) { ManagementObject = obj; }
	
		/// <summary>
		/// With filter "A=1" the query becomes "select * from QryInfoTrustDom where A=1".
		/// connectTimeout counts minutes and is applied to the search, after Connect has run.
		/// </summary>
		public static IList<QryInfoTrustDom> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<QryInfoTrustDom> collection = new List<QryInfoTrustDom>();

			ManagementScope sc = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			sc.Connect();
			string query = "select * from QryInfoTrustDom";
			if (!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			ObjectQuery q = new ObjectQuery(query);
			ManagementObjectSearcher srch = new ManagementObjectSearcher(sc, q);
			srch.Options.Timeout = new TimeSpan(0,connectTimeout,0);
			ManagementObjectCollection objs = srch.Get();
			foreach (ManagementObject s in objs)
			{
				collection.Add(new QryInfoTrustDom(s));
			}
			return collection;
		}
	}
}

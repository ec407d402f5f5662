/*
 * Returns all QryInfoTrustDom_Start instances found in root\WMI on a chosen computer, optionally
 * limited by a WQL condition. Each one is wrapped so the caller reaches the underlying
 * ManagementObject through a single property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management; 

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// QryInfoTrustDom_Start
	/// </summary>
	public class QryInfoTrustDom_Start
	{

		public ManagementObject ManagementObject { get; set; }

		public QryInfoTrustDom_Start(ManagementObject obj) { ManagementObject = obj; }
	
		/// <summary>
		/// Connection failures surface as exceptions from Connect or Get, and no partial list is
		/// returned. The default timeout of 20 becomes TimeSpan(0, 20, 0), which is twenty minutes.
		/// </summary>
		public static IList<QryInfoTrustDom_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<QryInfoTrustDom_Start> collection = new List<QryInfoTrustDom_Start>();

			ManagementScope sc = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			sc.Connect();
			string query = "select * from QryInfoTrustDom_Start";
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
				collection.Add(new QryInfoTrustDom_Start(s));
			}
			return collection;
		}
	}
}

/*
 * Enumerates the WMI class MSLSATrace in root\WMI on a target machine. Each instance is wrapped so
 * that callers can read its properties through the exposed ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management; 

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// MSLSATrace
	/// </summary>
	public class MSLSATrace
	{

		public ManagementObject ManagementObject { get; set; }

		public MSLSATrace(ManagementObject obj) { ManagementObject = obj; }
	
		/// <summary>
		/// Builds the query text "select * from MSLSATrace" and adds " where " plus filter when
		/// filter is non-empty. For example, filter "X=1" gives "select * from MSLSATrace where
		/// X=1".
		/// </summary>
		public static IList<MSLSATrace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<MSLSATrace> collection = new List<MSLSATrace>();

			ManagementScope sc = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			sc.Connect();
			string query = "select * from MSLSATrace";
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
				collection.Add(new MSLSATrace(s));
			}
			return collection;
		}
	}
}

/*
 * Wraps instances of the WMI class RSSPlatformBackgroundsyncTraceProvider from root\WMI and
 * exposes its Flags value as a nullable unsigned integer. GetInstances queries the target machine
 * and builds one wrapper per instance. Flags then reads and writes through that wrapper's
 * ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management; 

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// RSSPlatformBackgroundsyncTraceProvider
	/// </summary>
	public class RSSPlatformBackgroundsyncTraceProvider
	{

		public ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// A read yields null when the stored value is null or is not boxed as a uint, because "as
		/// uint?" does not convert other numeric types. A write changes only the in-memory
		/// instance.
		/// </summary>
		public uint? Flags 
		{
			get { return ManagementObject["Flags"] as uint?; }
			set { ManagementObject["Flags"] = value; }
		}

		public RSSPlatformBackgroundsyncTraceProvider(ManagementObject obj) { ManagementObject = obj; }
	
		public static IList<RSSPlatformBackgroundsyncTraceProvider> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<RSSPlatformBackgroundsyncTraceProvider> collection = new List<RSSPlatformBackgroundsyncTraceProvider>();

			ManagementScope sc = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			sc.Connect();
			string query = "select * from RSSPlatformBackgroundsyncTraceProvider";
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
				collection.Add(new RSSPlatformBackgroundsyncTraceProvider(s));
			}
			return collection;
		}
	}
}

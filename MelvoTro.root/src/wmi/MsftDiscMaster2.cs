/*
 * Queries MsftDiscMaster2 instances in Root\WMI and wraps each one, exposing its Flags and Level
 * properties as nullable uints that read and write the wrapped object by property name.
 */
namespace MelvoTro.root.wmi
{
	using System;
	using System.Management;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;

	public class MsftDiscMaster2
	{
		public ManagementObject ManagementObject { get; set; }

		public uint? Flags
		{
			get { return ManagementObject["Flags"] as uint?; }
			set { ManagementObject["Flags"]	= value; }
		}

		public uint? Level
		{
			// Null when the property is empty or holds a non-uint value; setting it alters only
			// the local object, as no Put call follows.
			get { return ManagementObject["Level"] as uint?; }
			set { ManagementObject["Level"]	= value; }
		}

		public MsftDiscMaster2(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		public static IList<MsftDiscMaster2> GetInstances
			(string computerName = ".", string filter = "",int connectTimeout = 20)
		{
			var result = new List<MsftDiscMaster2>();
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			var queryString = "select * from MsftDiscMaster2";
			if(!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter; 
			}

			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			// The timeout argument counts minutes: 20 means 20 minutes.
			searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

			foreach(ManagementObject currentObj in searcher.Get())
			{
				result.Add(new MsftDiscMaster2(currentObj));
			}
			return result;
		}

	}

}

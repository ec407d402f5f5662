/*
 * Wraps __NotifyStatus instances of the Root\cimv2\Security\MicrosoftVolumeEncryption WMI
 * namespace and exposes StatusCode from the wrapped ManagementObject. GetInstances connects, runs
 * a WQL select with an optional where clause and wraps each result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption
{
	public class __NotifyStatus
	{
		public ManagementObject ManagementObject { get; set; }
		
		public UInt32? StatusCode
		{
			get
			{
				// Null if the status code is unset or not boxed as a UInt32.
				return ManagementObject["StatusCode"] as UInt32?;
			}
			set
			{
				ManagementObject["StatusCode"] = value; 
			}
		}
		
		public __NotifyStatus(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static IList<__NotifyStatus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var classesList = new List<__NotifyStatus>();

			ManagementScope scope = new ManagementScope(string.Format("\\\\{0}\\Root\\cimv2\\Security\\MicrosoftVolumeEncryption", computerName));
			scope.Connect();

			//Select Query
			string selectQuery = "select * from __NotifyStatus";
			if (!string.IsNullOrEmpty(filter))
			{
				selectQuery += string.Format(" where {0}", filter);
			}

			ObjectQuery query = new ObjectQuery(selectQuery);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			// The default 20 means twenty minutes for the search.
			searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

			foreach (ManagementObject wmiObj in searcher.Get())
			{
				classesList.Add(new __NotifyStatus(wmiObj));
			}

			// An empty list when nothing matches.
			return classesList;
		}
		

	}
}

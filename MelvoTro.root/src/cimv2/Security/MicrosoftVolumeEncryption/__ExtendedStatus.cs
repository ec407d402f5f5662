/*
 * Wraps __ExtendedStatus instances of the Root\cimv2\Security\MicrosoftVolumeEncryption WMI
 * namespace as typed properties that forward to the wrapped ManagementObject by name. GetInstances
 * connects to the namespace, queries the class with an optional where clause and returns one
 * wrapper per result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption
{
	public class __ExtendedStatus
	{
		/// <summary>
		/// Each accessor reads this object directly, so it must be set before any property is used.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }
		
		public String Description
		{
			get
			{
				return ManagementObject["Description"] as String;
			}
			set
			{
				ManagementObject["Description"] = value; 
			}
		}
		
		public String Operation
		{
			get
			{
				return ManagementObject["Operation"] as String;
			}
			set
			{
				ManagementObject["Operation"] = value; 
			}
		}
		
		public String ParameterInfo
		{
			get
			{
				return ManagementObject["ParameterInfo"] as String;
			}
			set
			{
				ManagementObject["ParameterInfo"] = value; 
			}
		}
		
		public String ProviderName
		{
			get
			{
				return ManagementObject["ProviderName"] as String;
			}
			set
			{
				ManagementObject["ProviderName"] = value; 
			}
		}
		
		public UInt32? StatusCode
		{
			get
			{
				// Null when StatusCode is missing or not boxed as a UInt32.
				return ManagementObject["StatusCode"] as UInt32?;
			}
			set
			{
				ManagementObject["StatusCode"] = value; 
			}
		}
		
		public __ExtendedStatus(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static IList<__ExtendedStatus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var classesList = new List<__ExtendedStatus>();

			ManagementScope scope = new ManagementScope(string.Format("\\\\{0}\\Root\\cimv2\\Security\\MicrosoftVolumeEncryption", computerName));
			scope.Connect();

			//Select Query
			string selectQuery = "select * from __ExtendedStatus";
			if (!string.IsNullOrEmpty(filter))
			{
				// The filter text follows where unchanged, e.g. StatusCode = 0.
				selectQuery += string.Format(" where {0}", filter);
			}

			ObjectQuery query = new ObjectQuery(selectQuery);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			// connectTimeout counts minutes, so the default allows twenty minutes.
			searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

			foreach (ManagementObject wmiObj in searcher.Get())
			{
				classesList.Add(new __ExtendedStatus(wmiObj));
			}

			// Empty, not null, when no instance matches.
			return classesList;
		}
		

	}
}

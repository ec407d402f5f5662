/*
 * Loads SamQueryInfoUser_Start instances from Root\WMI and wraps each, exposing Client, Sam and
 * Sid as strings and Version as a nullable uint, all read and written through the wrapped object
 * by property name.
 */
namespace MelvoTro.root.wmi
{
	using System;
	using System.Management;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;

	public class SamQueryInfoUser_Start
	{
		public ManagementObject ManagementObject { get; set; }

		public string Client
		{
			// The as-cast returns null both for a null value and for a value that is not a string.
			get { return ManagementObject["Client"] as string; }
			set { ManagementObject["Client"]	= value; }
		}

		public string Sam
		{
			get { return ManagementObject["Sam"] as string; }
			set { ManagementObject["Sam"]	= value; }
		}

		public string Sid
		{
			get { return ManagementObject["Sid"] as string; }
			set { ManagementObject["Sid"]	= value; }
		}

		public uint? Version
		{
			get { return ManagementObject["Version"] as uint?; }
			// Setting a value changes only the in-memory object; this class never calls Put.
			set { ManagementObject["Version"]	= value; }
		}

		public SamQueryInfoUser_Start(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		public static IList<SamQueryInfoUser_Start> GetInstances
			(string computerName = ".", string filter = "",int connectTimeout = 20)
		{
			var result = new List<SamQueryInfoUser_Start>();
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			var queryString = "select * from SamQueryInfoUser_Start";
			if(!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter; 
			}

			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			// connectTimeout is the minutes field; the default 20 means 20 minutes.
			searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

			foreach(ManagementObject currentObj in searcher.Get())
			{
				result.Add(new SamQueryInfoUser_Start(currentObj));
			}
			return result;
		}

	}

}

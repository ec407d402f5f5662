/*
 * Queries XWIZARD_TRACE_GUID instances in Root\WMI and wraps each result, exposing Flags and Level
 * as nullable uints backed by the wrapped object's properties of the same names.
 */
namespace MelvoTro.root.wmi
{
	using System;
	using System.Management;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;

	public class XWIZARD_TRACE_GUID
	{
		public ManagementObject ManagementObject { get; set; }

		public uint? Flags
		{
			get { return ManagementObject["Flags"] as uint?; }
			set { ManagementObject["Flags"]	= value; }
		}

		public uint? Level
		{
			get { return ManagementObject["Level"] as uint?; }
			// The setter writes only the local copy; no Put is issued here.
			set { ManagementObject["Level"]	= value; }
		}

		public XWIZARD_TRACE_GUID(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Builds "select * from XWIZARD_TRACE_GUID", adds " where " plus the filter when the
		/// filter is non-empty, and searches with a timeout of connectTimeout minutes.
		/// </summary>
		public static IList<XWIZARD_TRACE_GUID> GetInstances
			(string computerName = ".", string filter = "",int connectTimeout = 20)
		{
			var result = new List<XWIZARD_TRACE_GUID>();
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			var queryString = "select * from XWIZARD_TRACE_GUID";
			if(!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter; 
			}

			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

			foreach(ManagementObject currentObj in searcher.Get())
			{
				result.Add(new XWIZARD_TRACE_GUID(currentObj));
			}
			return result;
		}

	}

}

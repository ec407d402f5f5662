/*
 * Wraps one MSFC_HbaApiVersion instance from Root\WMI, with a string description and two uint
 * values. GetInstances connects, applies the optional filter as a where clause and returns one
 * wrapper for each returned object. Every accessor passes through the wrapped ManagementObject
 * indexer under the property's own name.
 */
using System;
using System.Management;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
	// MSFC_HbaApiVersion
    public class MSFC_HbaApiVersion
    {
		public System.Management.ManagementObject ManagementObject { get; set; }
		
        public string Description
        {
            get
            {				
                // The as-cast gives null when Description is null or holds something other than a
                // string.
                return ManagementObject["Description"] as string;	
            }
			set
            {
                ManagementObject["Description"] = value;
            }
        }

        public uint? HbaApiVersion
        {
            get
            {				
                return ManagementObject["HbaApiVersion"] as uint?;	
            }
			set
            {
                ManagementObject["HbaApiVersion"] = value;
            }
        }

        public uint? WmiHbaApiVersion
        {
            get
            {				
                return ManagementObject["WmiHbaApiVersion"] as uint?;	
            }
			set
            {
                ManagementObject["WmiHbaApiVersion"] = value;
            }
        }
		
		public MSFC_HbaApiVersion(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Returns a list of all MSFC_HbaApiVersion instances.
		/// </summary>
		/// <param name="computerName">Target computer name. The default value is the current computer.</param>
		/// <param name="filter">WMI query filter. For example 'PropertyName = PropertyValue'.</param>
		/// <param name="connectTimeout">Query timeout in minutes. The default is 20 minutes.</param>
		/// <returns></returns>
		public static IList<MSFC_HbaApiVersion> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<MSFC_HbaApiVersion> list = new List<MSFC_HbaApiVersion>();
			// computerName is placed between the leading backslashes and \Root\WMI as given, with
			// no validation of the name.
			var path = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			path.Connect();

			string wql = "select * from MSFC_HbaApiVersion";
			if (!string.IsNullOrEmpty(filter))
			{
				// The filter is joined with a leading " where ", so callers pass only the
				// condition, such as "HbaApiVersion = 2", without the keyword.
				wql += " where " + filter;
			}

			var query = new ObjectQuery(wql);
			var searcher = new ManagementObjectSearcher(path, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get())
			{
				// The constructor keeps the reference, so each wrapper shares the ManagementObject
				// returned by the searcher rather than a copy of it.
				list.Add(new MSFC_HbaApiVersion(obj));
			}
			return list;
		}
	}
}

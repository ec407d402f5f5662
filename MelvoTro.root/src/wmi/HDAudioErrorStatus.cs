/*
 * Wraps one HDAudioErrorStatus instance from Root\WMI and exposes its values as nullable or
 * untyped C# properties. GetInstances connects to the named computer, builds a WQL select from the
 * optional filter and wraps each result. Reads and writes go straight to the wrapped
 * ManagementObject, so a change made through one wrapper shows on any other wrapper that holds the
 * same object.
 */
using System;
using System.Management;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
	// HDAudioErrorStatus
    public class HDAudioErrorStatus
    {
		public System.Management.ManagementObject ManagementObject { get; set; }
		
        public bool? Active
        {
            get
            {				
                return ManagementObject["Active"] as bool?;	
            }
			set
            {
                ManagementObject["Active"] = value;
            }
        }

        public Object ControllerErrorStatus
        {
            get
            {				
                // Returned untyped and without a cast, so callers get whatever object WMI holds
                // for this property and must check its runtime type.
                return ManagementObject["ControllerErrorStatus"];	
            }
			set
            {
                ManagementObject["ControllerErrorStatus"] = value;
            }
        }

        public object[] EngineErrorStatus
        {
            get
            {				
                // The as-cast returns null rather than throwing when the value is not an object
                // array, so null covers both a missing value and an unexpected type.
                return ManagementObject["EngineErrorStatus"] as object[];	
            }
			set
            {
                ManagementObject["EngineErrorStatus"] = value;
            }
        }

        public string InstanceName
        {
            get
            {				
                return ManagementObject["InstanceName"] as string;	
            }
			set
            {
                ManagementObject["InstanceName"] = value;
            }
        }

        public uint? NumEngines
        {
            get
            {				
                return ManagementObject["NumEngines"] as uint?;	
            }
			set
            {
                ManagementObject["NumEngines"] = value;
            }
        }
		
		public HDAudioErrorStatus(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Returns a list of all HDAudioErrorStatus instances.
		/// </summary>
		/// <param name="computerName">Target computer name. The default value is the current computer.</param>
		/// <param name="filter">WMI query filter. For example 'PropertyName = PropertyValue'.</param>
		/// <param name="connectTimeout">Query timeout in minutes. The default is 20 minutes.</param>
		/// <returns></returns>
		public static IList<HDAudioErrorStatus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<HDAudioErrorStatus> list = new List<HDAudioErrorStatus>();
			var path = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			// Connect runs before the query is built, so an unreachable computer throws here
			// whatever the filter is; a malformed filter only fails later, when Get runs.
			path.Connect();

			string wql = "select * from HDAudioErrorStatus";
			if (!string.IsNullOrEmpty(filter))
			{
				wql += " where " + filter;
			}

			var query = new ObjectQuery(wql);
			var searcher = new ManagementObjectSearcher(path, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			// Get executes the query here. If no instance matches, the loop does nothing and an
			// empty list is returned, never null.
			foreach (ManagementObject obj in searcher.Get())
			{
				list.Add(new HDAudioErrorStatus(obj));
			}
			return list;
		}
	}
}

/*
 * Wraps one INTEL_IBSS_QOS_STYLE_OID instance from Root\WMI and exposes its three values as
 * nullable properties. GetInstances opens the scope, runs the select with an optional filter and
 * wraps every returned object in turn. None of the properties cache a value, so each read reflects
 * the wrapped object's current contents.
 */
using System;
using System.Management;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
	// INTEL_IBSS_QOS_STYLE_OID
    public class INTEL_IBSS_QOS_STYLE_OID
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
                // A null bool? boxes to null, so assigning null here sets the WMI property to null
                // rather than to false.
                ManagementObject["Active"] = value;
            }
        }

        public uint? IbssQosStyle
        {
            get
            {				
                return ManagementObject["IbssQosStyle"] as uint?;	
            }
			set
            {
                ManagementObject["IbssQosStyle"] = value;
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
		
		public INTEL_IBSS_QOS_STYLE_OID(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Returns a list of all INTEL_IBSS_QOS_STYLE_OID instances.
		/// </summary>
		/// <param name="computerName">Target computer name. The default value is the current computer.</param>
		/// <param name="filter">WMI query filter. For example 'PropertyName = PropertyValue'.</param>
		/// <param name="connectTimeout">Query timeout in minutes. The default is 20 minutes.</param>
		/// <returns></returns>
		public static IList<INTEL_IBSS_QOS_STYLE_OID> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<INTEL_IBSS_QOS_STYLE_OID> list = new List<INTEL_IBSS_QOS_STYLE_OID>();
			var path = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			path.Connect();

			string wql = "select * from INTEL_IBSS_QOS_STYLE_OID";
			// IsNullOrEmpty treats a null filter and an empty filter the same way, so either one
			// sends the bare select with no where clause.
			if (!string.IsNullOrEmpty(filter))
			{
				wql += " where " + filter;
			}

			var query = new ObjectQuery(wql);
			var searcher = new ManagementObjectSearcher(path, query);
			// TimeSpan takes hours, minutes and seconds, so the default of 20 gives 20 minutes and
			// a value of 90 gives 1 hour 30 minutes.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get())
			{
				list.Add(new INTEL_IBSS_QOS_STYLE_OID(obj));
			}
			return list;
		}
	}
}

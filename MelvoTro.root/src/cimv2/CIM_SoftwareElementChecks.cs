/*
 * Exposes WMI CIM_SoftwareElementChecks associations as objects whose Check, Element and Phase
 * properties pass through to the wrapped ManagementObject. GetInstances connects to root\cimv2,
 * runs an optionally filtered select and wraps each result in the order the collection enumerates
 * them.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class CIM_SoftwareElementChecks
    {
        public ManagementObject ManagementObject { get; set; }
		public string Check
		{
			get
			{
				return ManagementObject["Check"] as string;
			}
			set
			{
				ManagementObject["Check"] = value;
			}
		}
		public string Element
		{
			get
			{
				return ManagementObject["Element"] as string;
			}
			set
			{
				ManagementObject["Element"] = value;
			}
		}
		public uint? Phase
		{
			get
			{
				// Phase is read as a nullable uint; a missing value, or one stored under another
				// numeric type, comes back as null.
				return ManagementObject["Phase"] as uint?;
			}
			set
			{
				ManagementObject["Phase"] = value;
			}
		}
		public CIM_SoftwareElementChecks(ManagementObject obj) => ManagementObject = obj;
        public static IList<CIM_SoftwareElementChecks> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var Instances = new List<CIM_SoftwareElementChecks>();
  
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            
            string wmiQuery = "select * from CIM_SoftwareElementChecks";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiQuery += " where " + filter;
            }
  
            var query = new ObjectQuery(wmiQuery);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // The searcher and its result collection are disposed when these blocks exit, after
            // every result has been wrapped into the list.
            using (var objectCollection = searcher.Get())
            {

            foreach (ManagementObject obj in objectCollection)
            {
                Instances.Add(new CIM_SoftwareElementChecks(obj));
            }
            }
            }
            
            return Instances;
        }
    }
}

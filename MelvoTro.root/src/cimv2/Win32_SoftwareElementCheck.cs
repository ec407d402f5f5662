/*
 * Wraps WMI Win32_SoftwareElementCheck instances whose Check, Element and Phase properties pass
 * through to the wrapped ManagementObject. GetInstances connects to root\cimv2 on the named
 * computer, appends any non-empty filter as a where clause, runs the search under a minute-based
 * timeout and wraps every result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_SoftwareElementCheck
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
				// Phase uses an as-cast, so null means the value was absent or not stored as a
				// uint.
				return ManagementObject["Phase"] as uint?;
			}
			set
			{
				ManagementObject["Phase"] = value;
			}
		}
		public Win32_SoftwareElementCheck(ManagementObject obj) => ManagementObject = obj;
        public static IList<Win32_SoftwareElementCheck> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var Instances = new List<Win32_SoftwareElementCheck>();
  
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            
            string wmiQuery = "select * from Win32_SoftwareElementCheck";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiQuery += " where " + filter;
            }
  
            var query = new ObjectQuery(wmiQuery);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The collection and then the searcher are disposed as the using blocks close,
                // after the loop has wrapped each result.
                using (var objectCollection = searcher.Get())
                {
                    foreach (ManagementObject obj in objectCollection)
                    {
                        Instances.Add(new Win32_SoftwareElementCheck(obj));
                    }
                }
            }
            
            return Instances;
        }
    }
}

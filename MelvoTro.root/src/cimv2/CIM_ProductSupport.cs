/*
 * Wraps WMI CIM_ProductSupport instances so their Product and Support strings can be read and
 * written through the underlying ManagementObject. GetInstances opens root\cimv2 on the named
 * machine, queries the class and returns one wrapper per result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class CIM_ProductSupport
    {
        public ManagementObject ManagementObject { get; set; }
		public string Product
		{
			get
			{
				return ManagementObject["Product"] as string;
			}
			set
			{
				ManagementObject["Product"] = value;
			}
		}
		public string Support
		{
			get
			{
				return ManagementObject["Support"] as string;
			}
			set
			{
				ManagementObject["Support"] = value;
			}
		}
		public CIM_ProductSupport(ManagementObject obj) => ManagementObject = obj;
        public static IList<CIM_ProductSupport> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var Instances = new List<CIM_ProductSupport>();
  
            // The default computer name "." builds the path \\.\root\cimv2, which addresses the
            // local machine.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            
            string wmiQuery = "select * from CIM_ProductSupport";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim, so a filter of "Product IS NOT NULL" becomes
                // "select * from CIM_ProductSupport where Product IS NOT NULL"; it must be valid
                // WQL condition text.
                wmiQuery += " where " + filter;
            }
  
            var query = new ObjectQuery(wmiQuery);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var objectCollection = searcher.Get())
                {
                    foreach (ManagementObject obj in objectCollection)
                    {
                        Instances.Add(new CIM_ProductSupport(obj));
                    }
                }
            }
            
            return Instances;
        }
    }
}

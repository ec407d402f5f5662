/*
 * Wraps WMI Win32_MethodParameterClass instances; the class defines no typed properties, so
 * callers reach values through the exposed ManagementObject. GetInstances connects to root\cimv2
 * on the chosen machine, runs a select with an optional where clause and returns one wrapper per
 * result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_MethodParameterClass
    {
        public ManagementObject ManagementObject { get; set; }
		public Win32_MethodParameterClass(ManagementObject obj) => ManagementObject = obj;
        public static IList<Win32_MethodParameterClass> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var Instances = new List<Win32_MethodParameterClass>();
  
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            
            string wmiQuery = "select * from Win32_MethodParameterClass";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiQuery += " where " + filter;
            }
  
            var query = new ObjectQuery(wmiQuery);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Get runs the query under the timeout set above, in minutes; if nothing matches, the
            // loop adds nothing and an empty list is returned.
            var objectCollection = searcher.Get();

            foreach (ManagementObject obj in objectCollection)
            {
                Instances.Add(new Win32_MethodParameterClass(obj));
            }
            
            return Instances;
        }
    }
}

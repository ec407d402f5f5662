/*
 * Wraps instances of the MSTapeDriver WMI class from root\WMI; no typed properties or methods are
 * exposed, so callers read values through the raw ManagementObject. GetInstances connects to the
 * chosen machine, selects the class with an optional where clause and wraps each result.
 */
using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.wmi
{
    public class MSTapeDriver
    {
        /// <summary>
        /// The only way to reach this class's WMI properties, since no typed accessors are defined.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public MSTapeDriver(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the subclass instances of the MSTapeDriver WMI class.
        public static IList<MSTapeDriver> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSTapeDriver> sublassInstances = new List<MSTapeDriver>();
            
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            // Null or empty filter means no where clause; other text is appended after " where "
            // as written.
            ObjectQuery q = new ObjectQuery("select * from MSTapeDriver" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            // connectTimeout fills the minutes slot of the TimeSpan.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject wmiObj in searcher.Get())
            {
                sublassInstances.Add(new MSTapeDriver(wmiObj));
            }
            
            return sublassInstances;
        }
    }
}

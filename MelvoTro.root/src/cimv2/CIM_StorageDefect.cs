/*
 * Wraps WMI CIM_StorageDefect instances from a machine's root\cimv2 namespace. Its two string
 * properties read and write the wrapped ManagementObject by property name. GetInstances connects,
 * runs a select query with an optional where clause, and wraps each returned object in enumeration
 * order.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class CIM_StorageDefect
    {
        public ManagementObject ManagementObject { get; set; }

        public string Error
        {
            get
            {
                return ManagementObject["Error"] as string;
            }
            set
            {
                ManagementObject["Error"] = value;
            }
        }

        public string Extent
        {
            get
            {
                return ManagementObject["Extent"] as string;
            }
            set
            {
                ManagementObject["Extent"] = value;
            }
        }

        public CIM_StorageDefect(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<CIM_StorageDefect> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<CIM_StorageDefect>();
            // For the default "." this builds \\.\root\cimv2, which WMI treats as the local
            // machine; any other name targets that host.
            var managementScope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            managementScope.Connect();
            var queryStr = "select * from CIM_StorageDefect";
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }
            var objectQuery = new ObjectQuery(queryStr);
            var objectSearcher = new ManagementObjectSearcher(managementScope, objectQuery);
            // The TimeSpan arguments are hours, minutes and seconds, so connectTimeout counts
            // minutes and bounds the query rather than Connect above. The default 20 gives a
            // 20-minute limit.
            objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in objectSearcher.Get())
            {
                result.Add(new CIM_StorageDefect(obj));
            }
            return result;
        }
    }
}

/*
 * Wraps MSKernelPpmClass objects from Root\WMI with no typed properties, so values are read
 * through the exposed ManagementObject. GetInstances connects, queries the class with an optional
 * where clause, and returns each result wrapped in a new list.
 */
namespace MelvoTro.root.wmi
{
    public class MSKernelPpmClass
    {
        public MSKernelPpmClass(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public System.Management.ManagementObject ManagementObject { get; set; }

        public static System.Collections.Generic.IList<MSKernelPpmClass> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<MSKernelPpmClass>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            
            var queryString = "select * from MSKernelPpmClass";

            if (!string.IsNullOrEmpty(filter))
            {
                // A null or empty filter leaves the plain select * from MSKernelPpmClass, which
                // returns every instance.
                queryString += " where " + filter;
            }

            var queryObj = new System.Management.ObjectQuery(queryString);
            var searcher = new System.Management.ManagementObjectSearcher(scope, queryObj);
            // The timeout counts in minutes, so the default allows twenty.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject managementObject in searcher.Get())
            {
                list.Add(new MSKernelPpmClass(managementObject));
            }

            return list;
        }
    }
}

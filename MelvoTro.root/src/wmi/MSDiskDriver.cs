/*
 * Wraps MSDiskDriver objects from Root\WMI without typed properties, so callers read values
 * through the exposed ManagementObject indexer. GetInstances connects to the given machine,
 * queries the class with an optional where clause and returns each result wrapped in a new list.
 * It disposes the searcher and the results when done.
 */
namespace MelvoTro.root.wmi
{
    public class MSDiskDriver
    {
        public MSDiskDriver(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public System.Management.ManagementObject ManagementObject { get; set; }

        public static System.Collections.Generic.IList<MSDiskDriver> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<MSDiskDriver>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            
            var queryString = "select * from MSDiskDriver";

            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var queryObj = new System.Management.ObjectQuery(queryString);
            using (var searcher = new System.Management.ManagementObjectSearcher(scope, queryObj))
            {
                // The timeout is set in minutes: connectTimeout 5 becomes a five-minute limit on
                // the query.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (var results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject managementObject in results)
                    {
                        list.Add(new MSDiskDriver(managementObject));
                    }
                }
            }

            return list;
        }
    }
}

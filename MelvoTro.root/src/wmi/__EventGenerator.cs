/*
 * Wraps WMI __EventGenerator objects from Root\WMI but exposes no typed properties, so callers
 * read values through the ManagementObject member. GetInstances connects, selects the class with
 * an optional where clause, and wraps each result.
 */
namespace MelvoTro.root.wmi
{
    public class __EventGenerator
    {

        /// <summary>
        /// The raw object is the only way to reach this class's values, since no properties are
        /// mapped.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        public __EventGenerator(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<__EventGenerator> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<__EventGenerator> ret = new System.Collections.Generic.List<__EventGenerator>();
            // With the default ".", the scope is \\.\Root\WMI on the local machine.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string query = @"select * from __EventGenerator";
            if (!string.IsNullOrEmpty(filter))
            {
                // filter is appended verbatim, so it must already be a valid WQL condition.
                query += " where " + filter;
            }

            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            // The minutes slot of the TimeSpan takes connectTimeout, so 20 means 20 minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                ret.Add(new __EventGenerator(obj));
            }
            // Returns an empty list when nothing matches.
            return ret;
        }
        
    }
}

/*
 * Queries the Bid2Etw_OLEDB_1_Trace class in the Root\WMI namespace and wraps every object
 * returned. The class defines no typed properties, so callers read fields through ManagementObject
 * directly.
 */
namespace MelvoTro.root.wmi
{
    public class Bid2Etw_OLEDB_1_Trace
    {
        public Bid2Etw_OLEDB_1_Trace(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static System.Collections.Generic.IList<Bid2Etw_OLEDB_1_Trace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<Bid2Etw_OLEDB_1_Trace> wmiObjectList = new System.Collections.Generic.List<Bid2Etw_OLEDB_1_Trace>();
            System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connecting happens before the query is built, so a bad machine name fails here even
            // when the filter is fine.
            wmiScope.Connect();
            string objectPath = "select * from Bid2Etw_OLEDB_1_Trace";
            if (!string.IsNullOrEmpty(filter)) {
                // The condition follows " where " unchanged and must already be valid WQL. Only a
                // null or empty filter leaves the query unrestricted.
                objectPath = objectPath + " where " + filter;
            }
            System.Management.ObjectQuery wmiObjectPath = new System.Management.ObjectQuery(objectPath);
            System.Management.ManagementObjectSearcher wmiObjectSearcher = new System.Management.ManagementObjectSearcher(wmiScope, wmiObjectPath);
            // TimeSpan(0, connectTimeout, 0) sets minutes; passing 1 limits the search to one
            // minute.
            wmiObjectSearcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
            System.Management.ManagementObjectCollection wmiObjectCollection = wmiObjectSearcher.Get();
            foreach (System.Management.ManagementObject wmiObject in wmiObjectCollection) {
                wmiObjectList.Add(new Bid2Etw_OLEDB_1_Trace(wmiObject));
            }
            return wmiObjectList;
        }
        /// <summary>
        /// Public and settable, so assigning a different object redirects later reads made through
        /// this wrapper.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
    }
}

/*
 * Retrieves KerbLogonUser_Start instances from Root\WMI and wraps each result. No typed properties
 * exist, so fields are reached through ManagementObject.
 */
namespace MelvoTro.root.wmi
{
    public class KerbLogonUser_Start
    {
        public KerbLogonUser_Start(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static System.Collections.Generic.IList<KerbLogonUser_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<KerbLogonUser_Start> wmiObjectList = new System.Collections.Generic.List<KerbLogonUser_Start>();
            System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // An unreachable machine makes Connect throw before the query runs.
            wmiScope.Connect();
            string objectPath = "select * from KerbLogonUser_Start";
            if (!string.IsNullOrEmpty(filter)) {
                // An empty or null filter skips the where clause and returns every instance.
                objectPath = objectPath + " where " + filter;
            }
            System.Management.ObjectQuery wmiObjectPath = new System.Management.ObjectQuery(objectPath);
            System.Management.ManagementObjectSearcher wmiObjectSearcher = new System.Management.ManagementObjectSearcher(wmiScope, wmiObjectPath);
            // connectTimeout counts minutes, not seconds.
            wmiObjectSearcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
            System.Management.ManagementObjectCollection wmiObjectCollection = wmiObjectSearcher.Get();
            foreach (System.Management.ManagementObject wmiObject in wmiObjectCollection) {
                wmiObjectList.Add(new KerbLogonUser_Start(wmiObject));
            }
            return wmiObjectList;
        }
        /// <summary>
        /// Public setter: assigning a new object redirects later access.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
    }
}

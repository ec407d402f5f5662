/*
 * Collects CscFastSync instances from Root\WMI on a local or remote machine and wraps them so
 * Flags can be read or set as a nullable uint. GetInstances connects, selects all instances or
 * those matching the caller's condition, and adds one wrapper per result in the order the
 * collection yields them.
 */
namespace MelvoTro.root.wmi
{
    public class CscFastSync
    {
        public CscFastSync(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static System.Collections.Generic.IList<CscFastSync> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<CscFastSync> wmiObjectList = new System.Collections.Generic.List<CscFastSync>();
            // For a remote host, e.g. "pc42", the scope becomes \\pc42\Root\WMI.
            System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            wmiScope.Connect();
            string objectPath = "select * from CscFastSync";
            if (!string.IsNullOrEmpty(filter)) {
                // An empty filter and a null filter both skip this step and return all instances.
                objectPath = objectPath + " where " + filter;
            }
            System.Management.ObjectQuery wmiObjectPath = new System.Management.ObjectQuery(objectPath);
            System.Management.ManagementObjectSearcher wmiObjectSearcher = new System.Management.ManagementObjectSearcher(wmiScope, wmiObjectPath);
            // Set on the searcher options before Get runs the query; 20 means twenty minutes.
            wmiObjectSearcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
            System.Management.ManagementObjectCollection wmiObjectCollection = wmiObjectSearcher.Get();
            foreach (System.Management.ManagementObject wmiObject in wmiObjectCollection) {
                wmiObjectList.Add(new CscFastSync(wmiObject));
            }
            return wmiObjectList;
        }
        public System.Management.ManagementObject ManagementObject { get; set; }
        public System.Nullable<uint> Flags {
            get {
                // Yields null instead of throwing when the stored value is missing or not a uint.
                return (ManagementObject["Flags"] as System.Nullable<uint>);
            }
            set {
                // Writing null stores null in the in-memory object; without a Put call the
                // machine's data is unchanged.
                ManagementObject["Flags"] = value;
            }
        }
    }
}

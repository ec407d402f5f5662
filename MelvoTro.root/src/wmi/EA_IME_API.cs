/*
 * Reads EA_IME_API instances from the Root\WMI namespace and wraps each so Flags is available as a
 * nullable uint. GetInstances connects to \\computerName\Root\WMI, runs "select * from EA_IME_API"
 * with an optional where clause, and returns the wrappers in a list.
 */
namespace MelvoTro.root.wmi
{
    public class EA_IME_API
    {
        public EA_IME_API(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static System.Collections.Generic.IList<EA_IME_API> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<EA_IME_API> wmiObjectList = new System.Collections.Generic.List<EA_IME_API>();
            System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect must succeed before the searcher is created; failure surfaces as an
            // exception here.
            wmiScope.Connect();
            string objectPath = "select * from EA_IME_API";
            if (!string.IsNullOrEmpty(filter)) {
                // Text after " where " is whatever the caller passed, e.g. "Flags <> 0".
                objectPath = objectPath + " where " + filter;
            }
            System.Management.ObjectQuery wmiObjectPath = new System.Management.ObjectQuery(objectPath);
            System.Management.ManagementObjectSearcher wmiObjectSearcher = new System.Management.ManagementObjectSearcher(wmiScope, wmiObjectPath);
            // The TimeSpan counts minutes, so connectTimeout = 5 means five minutes.
            wmiObjectSearcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
            System.Management.ManagementObjectCollection wmiObjectCollection = wmiObjectSearcher.Get();
            foreach (System.Management.ManagementObject wmiObject in wmiObjectCollection) {
                wmiObjectList.Add(new EA_IME_API(wmiObject));
            }
            // Empty when nothing matches; never null.
            return wmiObjectList;
        }
        public System.Management.ManagementObject ManagementObject { get; set; }
        public System.Nullable<uint> Flags {
            get {
                // Null covers both an absent value and one that isn't a boxed uint.
                return (ManagementObject["Flags"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["Flags"] = value;
            }
        }
    }
}

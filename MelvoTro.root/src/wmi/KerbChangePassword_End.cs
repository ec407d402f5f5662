/*
 * Loads KerbChangePassword_End instances from Root\WMI and exposes AccountName, DomainName and
 * Status through the wrapped ManagementObject. GetInstances connects, runs the WQL select with an
 * optional condition, and wraps each result. Each property reads or writes the object's value of
 * the same name, casting on the way out.
 */
namespace MelvoTro.root.wmi
{
    public class KerbChangePassword_End
    {
        public KerbChangePassword_End(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static System.Collections.Generic.IList<KerbChangePassword_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<KerbChangePassword_End> wmiObjectList = new System.Collections.Generic.List<KerbChangePassword_End>();
            // e.g. computerName "dc1" gives the scope \\dc1\Root\WMI.
            System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            wmiScope.Connect();
            string objectPath = "select * from KerbChangePassword_End";
            if (!string.IsNullOrEmpty(filter)) {
                // For instance "Status <> 0" yields "select * from KerbChangePassword_End where
                // Status <> 0".
                objectPath = objectPath + " where " + filter;
            }
            System.Management.ObjectQuery wmiObjectPath = new System.Management.ObjectQuery(objectPath);
            System.Management.ManagementObjectSearcher wmiObjectSearcher = new System.Management.ManagementObjectSearcher(wmiScope, wmiObjectPath);
            // The middle TimeSpan argument is minutes.
            wmiObjectSearcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
            System.Management.ManagementObjectCollection wmiObjectCollection = wmiObjectSearcher.Get();
            foreach (System.Management.ManagementObject wmiObject in wmiObjectCollection) {
                wmiObjectList.Add(new KerbChangePassword_End(wmiObject));
            }
            return wmiObjectList;
        }
        public System.Management.ManagementObject ManagementObject { get; set; }
        public string AccountName {
            get {
                // Returns null if the value is null or isn't a string.
                return (ManagementObject["AccountName"] as string);
            }
            set {
                // Only the local object changes; no Put call saves it.
                ManagementObject["AccountName"] = value;
            }
        }
        public string DomainName {
            get {
                return (ManagementObject["DomainName"] as string);
            }
            set {
                ManagementObject["DomainName"] = value;
            }
        }
        public System.Nullable<uint> Status {
            get {
                // The as cast gives null rather than an exception for a missing or non-uint value.
                return (ManagementObject["Status"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["Status"] = value;
            }
        }
    }
}

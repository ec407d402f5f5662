/*
 * Loads KerbLogonUser_End instances from Root\WMI and exposes LogonDomain, LogonType, Status and
 * UserName. GetInstances connects, selects with an optional WQL condition, and wraps each object.
 * Each property reads or writes the wrapped object's value of the same name; getters cast and
 * return null on a mismatch.
 */
namespace MelvoTro.root.wmi
{
    public class KerbLogonUser_End
    {
        public KerbLogonUser_End(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static System.Collections.Generic.IList<KerbLogonUser_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<KerbLogonUser_End> wmiObjectList = new System.Collections.Generic.List<KerbLogonUser_End>();
            // computerName "ws3" gives the scope \\ws3\Root\WMI.
            System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            wmiScope.Connect();
            string objectPath = "select * from KerbLogonUser_End";
            if (!string.IsNullOrEmpty(filter)) {
                // E.g. "Status <> 0" becomes the where clause exactly as given.
                objectPath = objectPath + " where " + filter;
            }
            System.Management.ObjectQuery wmiObjectPath = new System.Management.ObjectQuery(objectPath);
            System.Management.ManagementObjectSearcher wmiObjectSearcher = new System.Management.ManagementObjectSearcher(wmiScope, wmiObjectPath);
            // Minutes, per the TimeSpan(hours, minutes, seconds) constructor.
            wmiObjectSearcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
            System.Management.ManagementObjectCollection wmiObjectCollection = wmiObjectSearcher.Get();
            foreach (System.Management.ManagementObject wmiObject in wmiObjectCollection) {
                wmiObjectList.Add(new KerbLogonUser_End(wmiObject));
            }
            return wmiObjectList;
        }
        public System.Management.ManagementObject ManagementObject { get; set; }
        public string LogonDomain {
            get {
                // Null if the stored value is missing or not a string.
                return (ManagementObject["LogonDomain"] as string);
            }
            set {
                ManagementObject["LogonDomain"] = value;
            }
        }
        public string LogonType {
            get {
                // LogonType is read as a string, so a value of any other type comes back null.
                return (ManagementObject["LogonType"] as string);
            }
            set {
                ManagementObject["LogonType"] = value;
            }
        }
        public System.Nullable<uint> Status {
            get {
                // The nullable cast yields null for a missing or non-uint value.
                return (ManagementObject["Status"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["Status"] = value;
            }
        }
        public string UserName {
            get {
                return (ManagementObject["UserName"] as string);
            }
            set {
                // Changes stay in memory; no Put follows the assignment.
                ManagementObject["UserName"] = value;
            }
        }
    }
}

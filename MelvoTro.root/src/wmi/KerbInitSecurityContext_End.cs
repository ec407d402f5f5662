/*
 * Reads KerbInitSecurityContext_End instances from Root\WMI and gives typed access to seven of
 * their properties: four strings (CredSource, DomainName, Target, UserName) and three nullable
 * uints (ExtError, klininfo, Status). GetInstances connects, runs "select * from
 * KerbInitSecurityContext_End" with an optional condition, and wraps each result. Every property
 * goes straight through the wrapped ManagementObject by name, so the wrapper holds no state of its
 * own and needs a non-null object before any property is used.
 */
namespace MelvoTro.root.wmi
{
    public class KerbInitSecurityContext_End
    {
        public KerbInitSecurityContext_End(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static System.Collections.Generic.IList<KerbInitSecurityContext_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<KerbInitSecurityContext_End> wmiObjectList = new System.Collections.Generic.List<KerbInitSecurityContext_End>();
            // computerName "host7" produces \\host7\Root\WMI; "." means the local machine.
            System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            wmiScope.Connect();
            string objectPath = "select * from KerbInitSecurityContext_End";
            if (!string.IsNullOrEmpty(filter)) {
                // The condition is appended unchanged, e.g. "Status = 0" gives "select * from
                // KerbInitSecurityContext_End where Status = 0".
                objectPath = objectPath + " where " + filter;
            }
            System.Management.ObjectQuery wmiObjectPath = new System.Management.ObjectQuery(objectPath);
            System.Management.ManagementObjectSearcher wmiObjectSearcher = new System.Management.ManagementObjectSearcher(wmiScope, wmiObjectPath);
            // connectTimeout is treated as minutes, so the default allows twenty minutes for Get.
            wmiObjectSearcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
            System.Management.ManagementObjectCollection wmiObjectCollection = wmiObjectSearcher.Get();
            foreach (System.Management.ManagementObject wmiObject in wmiObjectCollection) {
                wmiObjectList.Add(new KerbInitSecurityContext_End(wmiObject));
            }
            return wmiObjectList;
        }
        public System.Management.ManagementObject ManagementObject { get; set; }
        public string CredSource {
            get {
                // Null when the value is absent or not a string; string properties here behave
                // alike.
                return (ManagementObject["CredSource"] as string);
            }
            set {
                // Updates the in-memory object only; nothing in this class calls Put.
                ManagementObject["CredSource"] = value;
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
        public System.Nullable<uint> ExtError {
            get {
                // A non-uint or missing value comes back as null instead of throwing.
                return (ManagementObject["ExtError"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["ExtError"] = value;
            }
        }
        public System.Nullable<uint> klininfo {
            get {
                // Read with the same nullable-uint cast as Status and ExtError.
                return (ManagementObject["klininfo"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["klininfo"] = value;
            }
        }
        public System.Nullable<uint> Status {
            get {
                return (ManagementObject["Status"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["Status"] = value;
            }
        }
        public string Target {
            get {
                // Same string cast: anything that isn't a string reads as null.
                return (ManagementObject["Target"] as string);
            }
            set {
                ManagementObject["Target"] = value;
            }
        }
        public string UserName {
            get {
                return (ManagementObject["UserName"] as string);
            }
            set {
                ManagementObject["UserName"] = value;
            }
        }
    }
}

/*
 * Loads every instance of the AUTHFWCFG WMI class from the Root\WMI namespace of a chosen machine
 * and wraps each one. GetInstances connects, runs a WQL select, and disposes the searcher and the
 * result collection once each object has been wrapped. Flags then reads and writes the wrapped
 * object's property by name.
 */
namespace MelvoTro.root.wmi
{
    public class AUTHFWCFG
    {
        public AUTHFWCFG(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static System.Collections.Generic.IList<AUTHFWCFG> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<AUTHFWCFG> wmiObjectList = new System.Collections.Generic.List<AUTHFWCFG>();
            // "." addresses the local machine; any other name goes between the leading
            // backslashes, so "srv1" gives \\srv1\Root\WMI.
            System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            wmiScope.Connect();
            string objectPath = "select * from AUTHFWCFG";
            if (!string.IsNullOrEmpty(filter)) {
                // The filter goes in verbatim as a WQL condition, so "Flags = 1" gives "select *
                // from AUTHFWCFG where Flags = 1". A null or empty filter selects every instance.
                objectPath = objectPath + " where " + filter;
            }
            System.Management.ObjectQuery wmiObjectPath = new System.Management.ObjectQuery(objectPath);
            using (System.Management.ManagementObjectSearcher wmiObjectSearcher = new System.Management.ManagementObjectSearcher(wmiScope, wmiObjectPath)) {
                // The TimeSpan(hours, minutes, seconds) constructor makes connectTimeout a count
                // of minutes, so the default 20 allows twenty minutes.
                wmiObjectSearcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
                using (System.Management.ManagementObjectCollection wmiObjectCollection = wmiObjectSearcher.Get()) {
                    foreach (System.Management.ManagementObject wmiObject in wmiObjectCollection) {
                        wmiObjectList.Add(new AUTHFWCFG(wmiObject));
                    }
                }
            }
            return wmiObjectList;
        }
        public System.Management.ManagementObject ManagementObject { get; set; }
        public System.Nullable<uint> Flags {
            get {
                // Null when the property holds null or anything other than a boxed uint.
                return (ManagementObject["Flags"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["Flags"] = value;
            }
        }
    }
}

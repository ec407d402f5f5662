/*
 * Wraps one AcpiPss object from the root\WMI namespace and exposes its Count and State values as
 * typed properties. GetInstances connects to the namespace, runs a WQL select and wraps each
 * returned object. The properties then read and write that wrapped object directly on every
 * access.
 */
namespace MelvoTro.root.wmi {
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    public class AcpiPss {
        
        /// <summary>
        /// Every property goes through this object, so if it is null, every getter and setter
        /// throws a NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        public uint? Count {
            get {
                // The as cast gives null both when the value is null and when it is not boxed as a
                // uint.
                return this.ManagementObject["Count"] as uint?;
            }
            set {
                this.ManagementObject["Count"] = value;
            }
        }
        
        public object[] State {
            get {
                // Any reference-type array passes the object[] cast by array covariance; a scalar
                // or a value-type array comes back as null.
                return this.ManagementObject["State"] as object[];
            }
            set {
                this.ManagementObject["State"] = value;
            }
        }
        
        public AcpiPss(ManagementObject obj) : 
                base() {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns a list of all the existing AcpiPss instances.
        /// </summary>
        public static System.Collections.Generic.IList<AcpiPss> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<AcpiPss> arr = new List<AcpiPss>();
            // The default "." names the local machine, which gives the path \\.\Root\WMI.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connecting first means an unreachable host or denied access throws here, before any
            // query runs.
            scope.Connect();
            string wmiQuery = "select * from AcpiPss";
            if ( (! string.IsNullOrEmpty(filter)) ) {
                wmiQuery = (wmiQuery + (" where " + filter));
            }
            ObjectQuery query = new ObjectQuery(wmiQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so the
            // default 20 allows 20 minutes. It is set after Connect, so it limits only the search.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject m in searcher.Get()) {
                arr.Add(new AcpiPss(m));
            }
            return arr;
        }
    }
}

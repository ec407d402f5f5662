/*
 * Wraps one AcpiPssState object from root\WMI and gives nullable typed access to its six uint
 * values. GetInstances builds the wrappers from a WQL query. Each getter reads the wrapped object
 * on every call, so nothing is cached here. Setters change only the local copy held by
 * ManagementObject, and nothing in this class calls Put, so those changes are not written back to
 * WMI.
 */
namespace MelvoTro.root.wmi {
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    public class AcpiPssState {
        
        /// <summary>
        /// The constructor sets this, and replacing it later points every property at the new
        /// object.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        public uint? BmLatency {
            get {
                // Returns null when the value is null or is boxed as a type other than uint; the
                // as cast does no numeric conversion.
                return this.ManagementObject["BmLatency"] as uint?;
            }
            set {
                // Assigning null sets the property to null on the local object.
                this.ManagementObject["BmLatency"] = value;
            }
        }
        
        public uint? Control {
            get {
                return this.ManagementObject["Control"] as uint?;
            }
            set {
                this.ManagementObject["Control"] = value;
            }
        }
        
        public uint? Frequency {
            get {
                return this.ManagementObject["Frequency"] as uint?;
            }
            set {
                this.ManagementObject["Frequency"] = value;
            }
        }
        
        public uint? Latency {
            get {
                return this.ManagementObject["Latency"] as uint?;
            }
            set {
                this.ManagementObject["Latency"] = value;
            }
        }
        
        public uint? Power {
            get {
                return this.ManagementObject["Power"] as uint?;
            }
            set {
                this.ManagementObject["Power"] = value;
            }
        }
        
        public uint? Status {
            get {
                return this.ManagementObject["Status"] as uint?;
            }
            set {
                this.ManagementObject["Status"] = value;
            }
        }
        
        public AcpiPssState(ManagementObject obj) : 
                base() {
            // The argument is stored without a null check, so a null only fails later, on the
            // first property access.
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns a list of all the existing AcpiPssState instances.
        /// </summary>
        public static System.Collections.Generic.IList<AcpiPssState> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<AcpiPssState> arr = new List<AcpiPssState>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            // The filter is appended verbatim as the WQL condition. For example, the filter
            // "Frequency > 1000" gives "select * from AcpiPssState where Frequency > 1000".
            string wmiQuery = "select * from AcpiPssState";
            if ( (! string.IsNullOrEmpty(filter)) ) {
                wmiQuery = (wmiQuery + (" where " + filter));
            }
            ObjectQuery query = new ObjectQuery(wmiQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The count is taken as minutes, so 5 gives a five-minute limit on the query.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // Get runs the query. When nothing matches, the loop body never runs and an empty
            // list, not null, is returned.
            foreach (ManagementObject m in searcher.Get()) {
                arr.Add(new AcpiPssState(m));
            }
            return arr;
        }
    }
}

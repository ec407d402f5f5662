/*
 * Wraps Win32_IP4PersistedRouteTable instances from root\cimv2 as typed properties over a
 * ManagementObject. Each property reads or writes the WMI property with the same name, so the
 * wrapped object must be set first. GetInstances follows the same path as the other wrappers:
 * connect, build a WQL select with an optional where clause, set a timeout in minutes, then wrap
 * each result in enumeration order.
 */
namespace MelvoTro.root.cimv2 {
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management;
    
    
    public class Win32_IP4PersistedRouteTable {
        
        /// <summary>
        /// The wrapped WMI object, indexed by property name in every accessor. A null value here
        /// makes each accessor throw.
        /// </summary>
        public System.Management.ManagementObject ManagementObject {get; set;}
        
        public string Caption {
            get {
                return (this.ManagementObject["Caption"] as string);
            }
            set {
                this.ManagementObject["Caption"] = value;
            }
        }
        
        public string Description {
            get {
                return (this.ManagementObject["Description"] as string);
            }
            set {
                this.ManagementObject["Description"] = value;
            }
        }

        /// <summary>
        /// Destination, Mask and NextHop come back as the raw WMI strings. No address parsing
        /// happens in this class.
        /// </summary>
        public string Destination {
            get {
                return (this.ManagementObject["Destination"] as string);
            }
            set {
                this.ManagementObject["Destination"] = value;
            }
        }
        
        public DateTime? InstallDate {
            get {
                // A null value short-circuits to null. Otherwise the DMTF datetime string is
                // parsed by ManagementDateTimeConverter.
                if ((this.ManagementObject["InstallDate"] != null)) {
                    return System.Management.ManagementDateTimeConverter.ToDateTime((this.ManagementObject["InstallDate"] as string));
                }
                else {
                    return null;
                }
            }
            set {
                this.ManagementObject["InstallDate"] = value;
            }
        }
        
        public string Mask {
            get {
                return (this.ManagementObject["Mask"] as string);
            }
            set {
                this.ManagementObject["Mask"] = value;
            }
        }
        
        public int? Metric1 {
            get {
                // "as int?" only unboxes a boxed Int32, so a null value, or a value boxed as any
                // other type, reads as null.
                return (this.ManagementObject["Metric1"] as int?);
            }
            set {
                this.ManagementObject["Metric1"] = value;
            }
        }
        
        public string Name {
            get {
                return (this.ManagementObject["Name"] as string);
            }
            set {
                this.ManagementObject["Name"] = value;
            }
        }
        
        public string NextHop {
            get {
                return (this.ManagementObject["NextHop"] as string);
            }
            set {
                this.ManagementObject["NextHop"] = value;
            }
        }
        
        public string Status {
            get {
                return (this.ManagementObject["Status"] as string);
            }
            set {
                this.ManagementObject["Status"] = value;
            }
        }
        
        /// <summary>
        /// Stores the object without checking it, so a null argument fails only at the first
        /// property access.
        /// </summary>
        public Win32_IP4PersistedRouteTable(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Lists the persisted IPv4 route entries on computerName ("." is the local machine),
        /// optionally narrowed by a WQL condition. A null or empty filter returns all entries.
        /// </summary>
        public static IList<Win32_IP4PersistedRouteTable> GetInstances(String computerName = ".", String filter = "", int connectTimeout = 20) {
            List<Win32_IP4PersistedRouteTable> items = new List<Win32_IP4PersistedRouteTable>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            String selectQuery = "select * from Win32_IP4PersistedRouteTable";
            if (!String.IsNullOrEmpty(filter)) {
                // The filter text follows "where" verbatim. For example, Metric1 = 1 yields select
                // * from Win32_IP4PersistedRouteTable where Metric1 = 1.
                selectQuery += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(selectQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout counts minutes, so passing 5 gives TimeSpan(0, 5, 0), which is five
            // minutes for the query.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // Get runs the query. Each enumerated ManagementObject is wrapped and added in the
            // order it arrives.
            foreach (ManagementObject obj in searcher.Get()) {
                items.Add(new Win32_IP4PersistedRouteTable(obj));
            }
            return items;
        }
    }
}

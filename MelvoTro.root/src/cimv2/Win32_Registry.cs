/*
 * Wraps Win32_Registry instances from root\cimv2 as typed properties over a ManagementObject, each
 * reading or writing the WMI value with the same name. GetInstances connects to the given machine,
 * runs a WQL select with an optional where clause and a timeout in minutes, then wraps each
 * result. The wrapped object must be set before any property is used.
 */
namespace MelvoTro.root.cimv2 {
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management;
    
    
    public class Win32_Registry {
        
        /// <summary>
        /// The wrapped WMI object that each property indexes by name. A null value makes every
        /// accessor throw.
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
        
        public uint? CurrentSize {
            get {
                // CurrentSize, MaximumSize and ProposedSize are read as uint?. Null or a value
                // boxed as another type reads as null.
                return (this.ManagementObject["CurrentSize"] as uint?);
            }
            set {
                this.ManagementObject["CurrentSize"] = value;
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
        
        public DateTime? InstallDate {
            get {
                // A null InstallDate returns null. Otherwise the DMTF datetime string is parsed by
                // ManagementDateTimeConverter.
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
        
        public uint? MaximumSize {
            get {
                return (this.ManagementObject["MaximumSize"] as uint?);
            }
            set {
                this.ManagementObject["MaximumSize"] = value;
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
        
        public uint? ProposedSize {
            get {
                return (this.ManagementObject["ProposedSize"] as uint?);
            }
            set {
                this.ManagementObject["ProposedSize"] = value;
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
        /// Stores the object unchecked, so a null argument fails only at first use.
        /// </summary>
        public Win32_Registry(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns the Win32_Registry instances on computerName ("." is the local machine). A null
        /// or empty filter adds no where clause.
        /// </summary>
        public static IList<Win32_Registry> GetInstances(String computerName = ".", String filter = "", int connectTimeout = 20) {
            List<Win32_Registry> items = new List<Win32_Registry>();
            // For example, computerName "srv1" gives \\srv1\root\cimv2.
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            String selectQuery = "select * from Win32_Registry";
            if (!String.IsNullOrEmpty(filter)) {
                // The filter follows "where" verbatim, so it must be a complete WQL condition.
                selectQuery += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(selectQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout is in minutes, so the default of 20 gives TimeSpan(0, 20, 0).
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // Each object returned by the query is wrapped and added in enumeration order.
            foreach (ManagementObject obj in searcher.Get()) {
                items.Add(new Win32_Registry(obj));
            }
            return items;
        }
    }
}

/*
 * Wraps UdpIp_V1_TypeGroup1 instances from Root\WMI. The four address and port values are returned
 * as raw objects, and the size and PID values as nullable uints. GetInstances connects to the
 * chosen machine, queries the class with an optional where clause, and copies every result into a
 * list. The searcher and result collection are disposed only after that list is filled.
 */
namespace MelvoTro.root.wmi {
    using System;
    using System.Management;
    using System.Collections;
    using System.Collections.Generic;
   
    
    public class UdpIp_V1_TypeGroup1 {
        
        public ManagementObject ManagementObject {get; set;}
        public object daddr {
            get {
                // daddr is returned without any cast, so its runtime type is whatever the indexer
                // yields. The setter stores any object as is.
                return ManagementObject["daddr"];
            }
            set {
                ManagementObject["daddr"] = value;
            }
        }
        public object dport {
            get {
                // dport gets the same untyped treatment as daddr.
                return ManagementObject["dport"];
            }
            set {
                ManagementObject["dport"] = value;
            }
        }
        public System.Nullable<uint> Flags {
            get {
                return ManagementObject["Flags"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["Flags"] = value;
            }
        }
        public System.Nullable<uint> PID {
            get {
                // PID reads as null unless the value is boxed as uint.
                return ManagementObject["PID"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["PID"] = value;
            }
        }
        public object saddr {
            get {
                // saddr is returned and stored as a raw object, like daddr.
                return ManagementObject["saddr"];
            }
            set {
                ManagementObject["saddr"] = value;
            }
        }
        public System.Nullable<uint> size {
            get {
                // size gives null when the value is absent or not boxed as uint.
                return ManagementObject["size"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["size"] = value;
            }
        }
        public object sport {
            // sport gets the same untyped treatment as dport.
            get {
                return ManagementObject["sport"];
            }
            set {
                ManagementObject["sport"] = value;
            }
        }
        /// <summary>
        /// The given object is stored without a null check, so a null argument only fails when a
        /// property is first read.
        /// </summary>
        public UdpIp_V1_TypeGroup1(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        // Enumerates all the instances of the WMI class
        public static IList<UdpIp_V1_TypeGroup1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var collection = new List<UdpIp_V1_TypeGroup1>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string path = "select * from UdpIp_V1_TypeGroup1";
            if (!string.IsNullOrEmpty(filter)) {
                // For example, "PID = 8" gives "select * from UdpIp_V1_TypeGroup1 where PID = 8".
                path = path + " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(path);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query)) {
                // The TimeSpan minutes argument takes connectTimeout, so the default is 20
                // minutes.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection results = searcher.Get()) {
                    foreach (ManagementObject obj in results) {
                        collection.Add(new UdpIp_V1_TypeGroup1(obj));
                    }
                }
            }
            return collection;
        }
    }
}

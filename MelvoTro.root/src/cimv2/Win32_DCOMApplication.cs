/*
 * Wraps a Win32_DCOMApplication WMI instance as typed properties over one ManagementObject, and
 * lists such instances through GetInstances. GetInstances connects to root\cimv2 on the chosen
 * machine, selects every instance or only those matching the filter, and wraps each result. Reads
 * and writes go straight to the held object by property name, so a wrapper reflects that object's
 * current values.
 */
namespace MelvoTro.root.cimv2 {
    using System;
    
    
    public class Win32_DCOMApplication {

        /// <summary>
        /// This is the shared store behind every property below; replacing it switches the wrapper
        /// to another instance.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public string AppID { // String
            get {
                // AppID is returned as the raw string WMI holds; it is not parsed into a Guid.
                return (ManagementObject["AppID"] as string);
            }
            set {
                ManagementObject["AppID"] = value;
            }
        }

        public string Caption { // String
            get {
                return (ManagementObject["Caption"] as string);
            }
            set {
                ManagementObject["Caption"] = value;
            }
        }

        public string Description { // String
            get {
                return (ManagementObject["Description"] as string);
            }
            set {
                ManagementObject["Description"] = value;
            }
        }

        public System.Nullable<System.DateTime> InstallDate { // DateTime
            get {
                // The presence check keeps a null property from reaching the DMTF parser, so the
                // result is null in that case.
                if ((ManagementObject["InstallDate"] != null)) {
                    return System.Management.ManagementDateTimeConverter.ToDateTime((ManagementObject["InstallDate"] as string));
                }
                else {
                    return null;
                }
            }
            set {
                ManagementObject["InstallDate"] = value;
            }
        }

        public string Name { // String
            get {
                return (ManagementObject["Name"] as string);
            }
            set {
                ManagementObject["Name"] = value;
            }
        }

        public string Status { // String
            get {
                return (ManagementObject["Status"] as string);
            }
            set {
                ManagementObject["Status"] = value;
            }
        }

        /// <summary>
        /// A null obj is not rejected here; the failure appears on the first property read.
        /// </summary>
        public Win32_DCOMApplication(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }

        // Enumerates all the instances of the WMI class.
        public static System.Collections.Generic.IList<Win32_DCOMApplication> GetInstances(string computerName = @".", string filter = @"", int connectTimeout = 20) {
            System.Collections.Generic.List<Win32_DCOMApplication> retval = new System.Collections.Generic.List<Win32_DCOMApplication>();
            // For example, computerName "HOST1" gives the scope path \\HOST1\root\cimv2.
            System.Management.ManagementScope mgmtScope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // An unreachable machine throws here, before any query is sent.
            mgmtScope.Connect();
            // With filter "AppID = '{...}'" the query becomes select * from Win32_DCOMApplication
            // where AppID = '{...}'. A null or empty filter omits the where clause.
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(("select * from Win32_DCOMApplication" 
                            + (string.IsNullOrEmpty(filter) == false ? " where " + filter : string.Empty))
            );
            System.Management.ManagementObjectSearcher oSearcher = new System.Management.ManagementObjectSearcher(mgmtScope, (System.Management.ObjectQuery)objectQuery);
            // connectTimeout is read as minutes, not seconds.
            oSearcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
            System.Management.ManagementObjectCollection coll = oSearcher.Get();
            // The results are materialised into a List, so later enumeration does not re-run the
            // query.
            foreach (System.Management.ManagementObject obj in coll) {
                retval.Add(new Win32_DCOMApplication(obj));
            }
            
            return retval;
        }
    } // Win32_DCOMApplication
} // MelvoTro.root.cimv2

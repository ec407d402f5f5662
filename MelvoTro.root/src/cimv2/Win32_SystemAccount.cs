/*
 * Wraps a Win32_SystemAccount WMI instance as typed properties over one ManagementObject, and
 * enumerates such instances through GetInstances. GetInstances opens root\cimv2 on the given
 * machine, runs a select with an optional where clause, and wraps each result in query order.
 * Getters unbox WMI values by name: strings directly, booleans and the byte-sized SIDType as
 * nullable, and InstallDate parsed from a DMTF string when present.
 */
namespace MelvoTro.root.cimv2 {
    using System;
    
    
    public class Win32_SystemAccount {

        /// <summary>
        /// Every property reads and writes this object, so it must be assigned before use.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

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

        public string Domain { // String
            get {
                // Domain and Name are returned as separate strings; nothing here joins them into a
                // qualified name.
                return (ManagementObject["Domain"] as string);
            }
            set {
                ManagementObject["Domain"] = value;
            }
        }

        public System.Nullable<System.DateTime> InstallDate { // DateTime
            get {
                // The presence test keeps null away from the DMTF parser, so the result is null in
                // that case.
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

        public System.Nullable<bool> LocalAccount { // boolean
            get {
                // The as bool? cast gives null when LocalAccount is not set.
                return (ManagementObject["LocalAccount"] as System.Nullable<bool>);
            }
            set {
                ManagementObject["LocalAccount"] = value;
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

        public string SID { // String
            get {
                // SID is the string form WMI supplies; it is not parsed into a binary or
                // SecurityIdentifier value.
                return (ManagementObject["SID"] as string);
            }
            set {
                ManagementObject["SID"] = value;
            }
        }

        public System.Nullable<byte> SIDType { // UInt8
            get {
                // A UInt8 property arrives boxed as byte and unboxes through byte?. A value boxed
                // as int would give null instead.
                return (ManagementObject["SIDType"] as System.Nullable<byte>);
            }
            set {
                ManagementObject["SIDType"] = value;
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
        /// Stores the instance as given, with no null check.
        /// </summary>
        public Win32_SystemAccount(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }

        // Enumerates all the instances of the WMI class.
        public static System.Collections.Generic.IList<Win32_SystemAccount> GetInstances(string computerName = @".", string filter = @"", int connectTimeout = 20) {
            System.Collections.Generic.List<Win32_SystemAccount> retval = new System.Collections.Generic.List<Win32_SystemAccount>();
            // The default "." resolves to \\.\root\cimv2, which is the local machine.
            System.Management.ManagementScope mgmtScope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            mgmtScope.Connect();
            // For example, filter "LocalAccount = TRUE" appends a where clause verbatim, while
            // null or "" returns every system account.
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(("select * from Win32_SystemAccount" 
                            + (string.IsNullOrEmpty(filter) == false ? " where " + filter : string.Empty))
            );
            System.Management.ManagementObjectSearcher oSearcher = new System.Management.ManagementObjectSearcher(mgmtScope, (System.Management.ObjectQuery)objectQuery);
            // TimeSpan(0, connectTimeout, 0) counts connectTimeout in minutes.
            oSearcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
            System.Management.ManagementObjectCollection coll = oSearcher.Get();
            foreach (System.Management.ManagementObject obj in coll) {
                // One wrapper is added per result, so an empty query yields an empty list.
                retval.Add(new Win32_SystemAccount(obj));
            }
            
            return retval;
        }
    } // Win32_SystemAccount
} // MelvoTro.root.cimv2

/*
 * Wraps one MethodLoadUnLoadVerbose WMI object and exposes nine of its values as typed properties,
 * all read and written through the object's indexer. Three are strings (Methodname,
 * MethodNameSpace, MethodSig), three are nullable uints and three are nullable ulongs.
 * GetInstances connects to Root\WMI on the given machine, selects the class with an optional where
 * clause, and wraps each result.
 */
namespace MelvoTro.root.wmi{
    using global::System;
    using global::System.Collections;
    using global::System.Management;
    using global::System.ComponentModel;
    using global::System.Collections.Generic;
    
    
    public class MethodLoadUnLoadVerbose {
        
        /// <summary>
        /// Every property below reads and writes this object on each access, so it must be non-null
        /// first.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        public uint? MethodFlags {
            set {
                // Writes only to the local copy; calling Put on the object is what sends the
                // change to WMI.
                ManagementObject["MethodFlags"] = value;
            }
            get {
                return ManagementObject["MethodFlags"] as uint?;
            }
        }
        
        public ulong? MethodIdentifier {
            set {
                ManagementObject["MethodIdentifier"] = value;
            }
            get {
                // Needs an exact boxed ulong; anything else, including a boxed uint, gives null.
                return ManagementObject["MethodIdentifier"] as ulong?;
            }
        }
        
        public string Methodname {
            set {
                ManagementObject["Methodname"] = value;
            }
            get {
                // The as cast returns null both for an empty value and for a non-string one.
                return ManagementObject["Methodname"] as string;
            }
        }
        
        public string MethodNameSpace {
            set {
                ManagementObject["MethodNameSpace"] = value;
            }
            get {
                return ManagementObject["MethodNameSpace"] as string;
            }
        }
        
        public string MethodSig {
            set {
                ManagementObject["MethodSig"] = value;
            }
            get {
                return ManagementObject["MethodSig"] as string;
            }
        }
        
        public uint? MethodSize {
            set {
                ManagementObject["MethodSize"] = value;
            }
            get {
                return ManagementObject["MethodSize"] as uint?;
            }
        }
        
        public ulong? MethodStartAddress {
            set {
                ManagementObject["MethodStartAddress"] = value;
            }
            get {
                // MethodStartAddress is read as ulong, so it is null unless WMI hands back a boxed
                // ulong.
                return ManagementObject["MethodStartAddress"] as ulong?;
            }
        }
        
        public uint? MethodToken {
            set {
                ManagementObject["MethodToken"] = value;
            }
            get {
                return ManagementObject["MethodToken"] as uint?;
            }
        }
        
        public ulong? ModuleID {
            set {
                ManagementObject["ModuleID"] = value;
            }
            get {
                return ManagementObject["ModuleID"] as ulong?;
            }
        }
        
        public MethodLoadUnLoadVerbose(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        // Enumerates all the subclass instances of the WMI class represented by this managed object. 
        public static IList<MethodLoadUnLoadVerbose> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<MethodLoadUnLoadVerbose> collection = new List<MethodLoadUnLoadVerbose>();
            ManagementScope scope = new ManagementScope(("\\\\" 
                            + (computerName + "\\Root\\WMI")));
            // Connection errors are thrown here, before any query text is built.
            scope.Connect();
            string retVar = "select * from MethodLoadUnLoadVerbose";

            if (!string.IsNullOrEmpty(filter)) {
                retVar = retVar + " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(retVar);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // Minutes, not seconds: the default 20 becomes a 20-minute search timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get()) {
                collection.Add(new MethodLoadUnLoadVerbose(item));
            }
            // Empty when nothing matches; a new list each call.
            return collection;
        }

    }
}

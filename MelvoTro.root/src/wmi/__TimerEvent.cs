/*
 * Wraps one WMI __TimerEvent object from Root\WMI and exposes NumFirings, TimerId,
 * SECURITY_DESCRIPTOR and TIME_CREATED as typed members. Each member reads or writes the stored
 * ManagementObject by property name. GetInstances connects to a machine, runs a select query for
 * the class with an optional WQL condition, and wraps each returned object through the
 * constructor.
 */
namespace MelvoTro.root.wmi {
    using System;
    using System.Management;
    using System.Collections;

    // __TimerEvent
    public class __TimerEvent {
        
        /// <summary>
        /// Every accessor indexes this object, so it must be non-null; an unknown name makes the
        /// indexer throw ManagementException.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Nullable<uint> NumFirings {
            get {
                // The as cast returns null for a missing value and for one boxed as anything other
                // than uint.
                return ManagementObject["NumFirings"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["NumFirings"] = value;
            }
        }
        
        public System.Nullable<byte>[] SECURITY_DESCRIPTOR {
            get {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set {
                // Only the local property value changes; this class does not save it.
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }
        
        public System.Nullable<ulong> TIME_CREATED {
            get {
                // This is null when the value is missing or not boxed as ulong.
                return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["TIME_CREATED"] = value;
            }
        }
        
        public string TimerId {
            get {
                // A missing value, or one that is not a string, gives null.
                return ManagementObject["TimerId"] as string;
            }
            set {
                ManagementObject["TimerId"] = value;
            }
        }
        
        public __TimerEvent(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<__TimerEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__TimerEvent> mol = new System.Collections.Generic.List<__TimerEvent>();
            ManagementScope ms = new System.Management.ManagementScope(@"\\"
                            + computerName
                            + @"\Root\WMI");
            // Connect throws when the machine or namespace is unreachable, before the query is
            // built.
            ms.Connect();
            string @__path = "select * from __TimerEvent";
            if (!string.IsNullOrEmpty(filter))
                @__path += " where " + filter;
            ObjectQuery objectQuery = new System.Management.ObjectQuery(@__path);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(ms, objectQuery);
            // The middle TimeSpan argument is minutes, so the default 20 allows a 20-minute query.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mo in searcher.Get())
                mol.Add(new __TimerEvent(mo));
            // The list is empty, never null, when nothing matches.
            return mol;
        }
    }
}

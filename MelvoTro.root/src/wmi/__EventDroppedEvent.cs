/*
 * Wraps one WMI __EventDroppedEvent object from Root\WMI and exposes its properties, including the
 * embedded Event and the IntendedConsumer string, as typed members. Each member indexes the stored
 * ManagementObject by property name. GetInstances connects to a machine, queries the class with an
 * optional WQL condition, and wraps each result through the constructor.
 */
namespace MelvoTro.root.wmi {
    using System;
    using System.Management;
    using System.Collections;

    // __EventDroppedEvent
    public class __EventDroppedEvent {
        
        /// <summary>
        /// All the accessors depend on this object; a null value makes each of them throw.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public object Event {
            get {
                // The embedded object comes back untyped, as the ManagementObject indexer returns
                // it.
                return ManagementObject["Event"];
            }
            set {
                ManagementObject["Event"] = value;
            }
        }
        
        public string IntendedConsumer {
            get {
                // The as string cast gives null when the value is missing or is not a string.
                return ManagementObject["IntendedConsumer"] as string;
            }
            set {
                ManagementObject["IntendedConsumer"] = value;
            }
        }
        
        public System.Nullable<byte>[] SECURITY_DESCRIPTOR {
            get {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set {
                // The assignment affects only the wrapped object in memory; this class never saves
                // it back.
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }
        
        public System.Nullable<ulong> TIME_CREATED {
            get {
                // The as cast produces null for a missing value and for one boxed as any type
                // other than ulong.
                return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["TIME_CREATED"] = value;
            }
        }
        
        public __EventDroppedEvent(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<__EventDroppedEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__EventDroppedEvent> mol = new System.Collections.Generic.List<__EventDroppedEvent>();
            // computerName is spliced into \\name\Root\WMI; the default "." means the local
            // machine.
            ManagementScope ms = new System.Management.ManagementScope(@"\\"
                            + computerName
                            + @"\Root\WMI");
            ms.Connect();
            string @__path = "select * from __EventDroppedEvent";
            if (!string.IsNullOrEmpty(filter))
                @__path += " where " + filter;
            ObjectQuery objectQuery = new System.Management.ObjectQuery(@__path);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(ms, objectQuery);
            // TimeSpan(0, connectTimeout, 0) counts minutes, so the default 20 allows a 20-minute
            // query. The Connect call above is not covered by this limit.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mo in searcher.Get())
                mol.Add(new __EventDroppedEvent(mo));
            return mol;
        }
    }
}

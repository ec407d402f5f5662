/*
 * Wraps one WMI __InstanceDeletionEvent object from Root\WMI and exposes TargetInstance,
 * SECURITY_DESCRIPTOR and TIME_CREATED as typed members read by name from the stored
 * ManagementObject. GetInstances connects to a machine, queries the class with an optional WQL
 * condition, and wraps each result through the constructor.
 */
namespace MelvoTro.root.wmi {
    using System;
    using System.Management;
    using System.Collections;

    // __InstanceDeletionEvent
    public class __InstanceDeletionEvent {
        
        /// <summary>
        /// All the properties index this object, so it must be non-null; a name it lacks makes the
        /// indexer throw ManagementException.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Nullable<byte>[] SECURITY_DESCRIPTOR {
            get {
                // The shared helper in the cimv2 namespace converts the raw value.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }
        
        public object TargetInstance {
            get {
                // The value is returned untyped; callers must check its runtime type.
                return ManagementObject["TargetInstance"];
            }
            set {
                ManagementObject["TargetInstance"] = value;
            }
        }
        
        public System.Nullable<ulong> TIME_CREATED {
            get {
                // A missing value, or one boxed as any type other than ulong, gives null.
                return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["TIME_CREATED"] = value;
            }
        }
        
        public __InstanceDeletionEvent(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<__InstanceDeletionEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__InstanceDeletionEvent> mol = new System.Collections.Generic.List<__InstanceDeletionEvent>();
            // computerName fills the path \\name\Root\WMI; "." is the local machine.
            ManagementScope ms = new System.Management.ManagementScope(@"\\"
                            + computerName
                            + @"\Root\WMI");
            ms.Connect();
            string @__path = "select * from __InstanceDeletionEvent";
            if (!string.IsNullOrEmpty(filter))
                @__path += " where " + filter;
            ObjectQuery objectQuery = new System.Management.ObjectQuery(@__path);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(ms, objectQuery);
            // new TimeSpan(0, connectTimeout, 0) is minutes, so the default is 20 minutes. It
            // limits the query, not the earlier Connect.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mo in searcher.Get())
                mol.Add(new __InstanceDeletionEvent(mo));
            // The list is empty, never null, when nothing matches.
            return mol;
        }
    }
}

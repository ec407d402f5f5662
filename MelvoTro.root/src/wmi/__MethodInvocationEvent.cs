/*
 * Wraps one WMI __MethodInvocationEvent object from Root\WMI and exposes Method, Parameters,
 * PreCall, TargetInstance, SECURITY_DESCRIPTOR and TIME_CREATED as typed members. Each member
 * reads or writes the stored ManagementObject by property name. GetInstances connects to a
 * machine, runs a select query for the class with an optional WQL condition, and wraps each
 * returned object.
 */
namespace MelvoTro.root.wmi {
    using System;
    using System.Management;
    using System.Collections;

    // __MethodInvocationEvent
    public class __MethodInvocationEvent {
        
        /// <summary>
        /// Every accessor indexes this object, so it must be non-null; an unknown property name
        /// makes the indexer throw ManagementException.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public string Method {
            get {
                // The as string cast gives null when the value is missing or not a string.
                return ManagementObject["Method"] as string;
            }
            set {
                ManagementObject["Method"] = value;
            }
        }
        
        public object Parameters {
            get {
                // Parameters is passed through untyped, exactly as the indexer returns it.
                return ManagementObject["Parameters"];
            }
            set {
                ManagementObject["Parameters"] = value;
            }
        }
        
        public System.Nullable<bool> PreCall {
            get {
                // A missing value, or one boxed as a type other than bool, reads as null, so null
                // does not tell those two cases apart.
                return ManagementObject["PreCall"] as System.Nullable<bool>;
            }
            set {
                ManagementObject["PreCall"] = value;
            }
        }
        
        public System.Nullable<byte>[] SECURITY_DESCRIPTOR {
            get {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set {
                // The setter only changes the in-memory value; this class never saves it back.
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }
        
        public object TargetInstance {
            get {
                // The target is returned untyped; callers must check its runtime type.
                return ManagementObject["TargetInstance"];
            }
            set {
                ManagementObject["TargetInstance"] = value;
            }
        }
        
        public System.Nullable<ulong> TIME_CREATED {
            get {
                // The result is null for a missing value or one not boxed as ulong.
                return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["TIME_CREATED"] = value;
            }
        }
        
        public __MethodInvocationEvent(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<__MethodInvocationEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__MethodInvocationEvent> mol = new System.Collections.Generic.List<__MethodInvocationEvent>();
            ManagementScope ms = new System.Management.ManagementScope(@"\\"
                            + computerName
                            + @"\Root\WMI");
            // Connect throws when the machine or namespace cannot be reached.
            ms.Connect();
            string @__path = "select * from __MethodInvocationEvent";
            if (!string.IsNullOrEmpty(filter))
                @__path += " where " + filter;
            ObjectQuery objectQuery = new System.Management.ObjectQuery(@__path);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(ms, objectQuery);
            // The middle TimeSpan argument is minutes, so the default of 20 allows 20 minutes for
            // the query, not for Connect.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mo in searcher.Get())
                mol.Add(new __MethodInvocationEvent(mo));
            // Nothing matching gives an empty list, never null.
            return mol;
        }
    }
}

/*
 * Wraps one instance of the WMI class ISCSI_LoginOptions from Root\WMI and exposes eight values as
 * nullable uint properties. These are AuthType, DataDigest, DefaultTime2Retain, DefaultTime2Wait,
 * HeaderDigest, InformationSpecified, LoginFlags and MaximumConnections. Unlike the other wrappers
 * here, the class has no Active or InstanceName property. GetInstances connects to Root\WMI on the
 * named machine, runs a WQL select with an optional where clause, and wraps each result. Every
 * property reads and writes the single held ManagementObject, so the wrapper carries no state of
 * its own.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    
    /// <summary>
    /// The following WMI namespace provides classes that relate to this class.
    /// <para><c>root.wmi</c></para>
    /// <para>--.NET Namespace:</para>
    /// <para><c>MelvoTro.root.wmi.ISCSI_LoginOptions</c></para>
    /// </summary>
    public class ISCSI_LoginOptions
    {
        
        /// <summary>
        /// Gets or sets ManagementObject;
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        public System.Nullable<uint> AuthType {
            get {
                // Each getter here uses the same as cast to uint?, which returns null when the
                // value is absent or when WMI returns it boxed as a different numeric type.
                return (this.ManagementObject["AuthType"] as System.Nullable<uint>);
            }
            set {
                // Each setter here only changes the local ManagementObject; no Put call exists in
                // this class, so the values are not sent back to WMI by it.
                this.ManagementObject["AuthType"] = value;
            }
        }
        
        public System.Nullable<uint> DataDigest {
            get {
                return (this.ManagementObject["DataDigest"] as System.Nullable<uint>);
            }
            set {
                this.ManagementObject["DataDigest"] = value;
            }
        }
        
        public System.Nullable<uint> DefaultTime2Retain {
            get {
                return (this.ManagementObject["DefaultTime2Retain"] as System.Nullable<uint>);
            }
            set {
                this.ManagementObject["DefaultTime2Retain"] = value;
            }
        }
        
        public System.Nullable<uint> DefaultTime2Wait {
            get {
                return (this.ManagementObject["DefaultTime2Wait"] as System.Nullable<uint>);
            }
            set {
                this.ManagementObject["DefaultTime2Wait"] = value;
            }
        }
        
        public System.Nullable<uint> HeaderDigest {
            get {
                return (this.ManagementObject["HeaderDigest"] as System.Nullable<uint>);
            }
            set {
                this.ManagementObject["HeaderDigest"] = value;
            }
        }
        
        public System.Nullable<uint> InformationSpecified {
            get {
                return (this.ManagementObject["InformationSpecified"] as System.Nullable<uint>);
            }
            set {
                this.ManagementObject["InformationSpecified"] = value;
            }
        }
        
        /// <summary>
        /// A null value from this getter cannot be told apart from a type mismatch, because both
        /// yield null.
        /// </summary>
        public System.Nullable<uint> LoginFlags {
            get {
                return (this.ManagementObject["LoginFlags"] as System.Nullable<uint>);
            }
            set {
                this.ManagementObject["LoginFlags"] = value;
            }
        }
        
        public System.Nullable<uint> MaximumConnections {
            get {
                return (this.ManagementObject["MaximumConnections"] as System.Nullable<uint>);
            }
            set {
                this.ManagementObject["MaximumConnections"] = value;
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ISCSI_LoginOptions" /> class.
        /// </summary>
        /// <param name="obj">
        /// ManagementObject to load data from.
        /// </param>
        public ISCSI_LoginOptions(System.Management.ManagementObject obj)
        {
            // Not checked for null; a null object causes a NullReferenceException on the first
            // property access.
            ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<ISCSI_LoginOptions> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<ISCSI_LoginOptions> coll = new System.Collections.Generic.List<ISCSI_LoginOptions>();
            // The default computerName "." resolves to \\.\Root\WMI on the local machine.
            System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(("\\\\" 
                            + (computerName + "\\Root\\WMI")));
            // This call connects before the search options are set, so its duration is not
            // governed by connectTimeout.
            wmiScope.Connect();
            string wmiClassName = "select * from ISCSI_LoginOptions";
            if ((string.IsNullOrEmpty(filter) == false))
            {
                // The filter is copied into the WQL text unchanged; for example, "LoginFlags = 2"
                // yields select * from ISCSI_LoginOptions where LoginFlags = 2.
                wmiClassName = (wmiClassName + (" where " + filter));
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(wmiClassName);
            System.Management.ManagementObjectSearcher managementObjects = new System.Management.ManagementObjectSearcher(wmiScope, query);
            // TimeSpan's second argument is minutes, so connectTimeout = 20 sets a 20-minute query
            // timeout.
            managementObjects.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject instance in managementObjects.Get())
            {
                coll.Add(new ISCSI_LoginOptions(instance));
            }
            // The list is always non-null and is empty when the query returns no instances.
            return coll;
        }
    }
}

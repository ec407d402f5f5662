/*
 * Wraps one instance of the WMI class INTEL_ADHOC_CHANNELS_OID from Root\WMI and exposes Active,
 * Band, Channel24, Channel52 and InstanceName as typed properties that read and write the held
 * ManagementObject directly. GetInstances connects to the given machine, selects all instances
 * with an optional where clause, and turns each result into a wrapper through the constructor. The
 * three byte-valued properties use the same pattern as the others: a cast on read and a direct
 * store on write.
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
    /// <para><c>MelvoTro.root.wmi.INTEL_ADHOC_CHANNELS_OID</c></para>
    /// </summary>
    public class INTEL_ADHOC_CHANNELS_OID
    {
        
        /// <summary>
        /// Gets or sets ManagementObject;
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        public System.Nullable<bool> Active {
            get {
                // Returns null when the value is missing or is not boxed as bool.
                return (this.ManagementObject["Active"] as System.Nullable<bool>);
            }
            set {
                this.ManagementObject["Active"] = value;
            }
        }
        
        public System.Nullable<byte> Band {
            get {
                // The as cast to byte? yields null if WMI returns the value boxed as any other
                // integer type, even when the number would fit in a byte.
                return (this.ManagementObject["Band"] as System.Nullable<byte>);
            }
            set {
                // The value is stored on the in-memory object only; nothing here commits it to
                // WMI.
                this.ManagementObject["Band"] = value;
            }
        }
        
        public System.Nullable<byte> Channel24 {
            get {
                return (this.ManagementObject["Channel24"] as System.Nullable<byte>);
            }
            set {
                this.ManagementObject["Channel24"] = value;
            }
        }
        
        public System.Nullable<byte> Channel52 {
            get {
                return (this.ManagementObject["Channel52"] as System.Nullable<byte>);
            }
            set {
                this.ManagementObject["Channel52"] = value;
            }
        }
        
        public string InstanceName {
            get {
                return (this.ManagementObject["InstanceName"] as string);
            }
            set {
                this.ManagementObject["InstanceName"] = value;
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="INTEL_ADHOC_CHANNELS_OID" /> class.
        /// </summary>
        /// <param name="obj">
        /// ManagementObject to load data from.
        /// </param>
        public INTEL_ADHOC_CHANNELS_OID(System.Management.ManagementObject obj)
        {
            // Kept as given with no null check, so every property depends on a non-null object
            // being passed in.
            ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<INTEL_ADHOC_CHANNELS_OID> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<INTEL_ADHOC_CHANNELS_OID> coll = new System.Collections.Generic.List<INTEL_ADHOC_CHANNELS_OID>();
            // For example, computerName "server1" produces the scope path \\server1\Root\WMI.
            System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(("\\\\" 
                            + (computerName + "\\Root\\WMI")));
            // This connection is made before the timeout is applied, so connectTimeout does not
            // bound it.
            wmiScope.Connect();
            string wmiClassName = "select * from INTEL_ADHOC_CHANNELS_OID";
            if ((string.IsNullOrEmpty(filter) == false))
            {
                // An empty or null filter leaves the query as a plain select of all instances;
                // otherwise the text follows " where " unchanged.
                wmiClassName = (wmiClassName + (" where " + filter));
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(wmiClassName);
            System.Management.ManagementObjectSearcher managementObjects = new System.Management.ManagementObjectSearcher(wmiScope, query);
            // connectTimeout is passed as minutes to TimeSpan(hours, minutes, seconds); the
            // default of 20 gives 20 minutes.
            managementObjects.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject instance in managementObjects.Get())
            {
                coll.Add(new INTEL_ADHOC_CHANNELS_OID(instance));
            }
            // Returns one wrapper per instance in enumeration order, or an empty list when there
            // are no matches.
            return coll;
        }
    }
}

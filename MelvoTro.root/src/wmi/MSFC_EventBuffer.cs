/*
 * Wraps one instance of the WMI class MSFC_EventBuffer from Root\WMI, exposing an EventType value
 * and an EventInfo array over the held ManagementObject. GetInstances connects to the named
 * machine, runs a select with an optional where clause, and wraps each returned object.
 * EventInfo's read path hands the raw value to a conversion helper from the cimv2 wrappers. Every
 * other access is a direct cast or store on the ManagementObject.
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
    /// <para><c>MelvoTro.root.wmi.MSFC_EventBuffer</c></para>
    /// </summary>
    public class MSFC_EventBuffer
    {
        
        /// <summary>
        /// Gets or sets ManagementObject;
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        public System.Nullable<uint>[] EventInfo {
            get {
                // The raw property value is passed to CIM_VolatileStorage.ToNullableUIntArray from
                // the cimv2 namespace, so this class depends on that helper for the array
                // conversion.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(this.ManagementObject["EventInfo"]);
            }
            set {
                // The setter stores the nullable array as given, without the conversion the getter
                // uses, and changes only the in-memory object.
                this.ManagementObject["EventInfo"] = value;
            }
        }
        
        public System.Nullable<uint> EventType {
            get {
                // Returns null when the value is missing or is not boxed as uint.
                return (this.ManagementObject["EventType"] as System.Nullable<uint>);
            }
            set {
                this.ManagementObject["EventType"] = value;
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="MSFC_EventBuffer" /> class.
        /// </summary>
        /// <param name="obj">
        /// ManagementObject to load data from.
        /// </param>
        public MSFC_EventBuffer(System.Management.ManagementObject obj)
        {
            // The object is stored with no null check.
            ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<MSFC_EventBuffer> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSFC_EventBuffer> coll = new System.Collections.Generic.List<MSFC_EventBuffer>();
            System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(("\\\\" 
                            + (computerName + "\\Root\\WMI")));
            // Connect runs before the timeout is configured, so connectTimeout does not bound it.
            wmiScope.Connect();
            string wmiClassName = "select * from MSFC_EventBuffer";
            if ((string.IsNullOrEmpty(filter) == false))
            {
                // The filter text follows " where " unchanged, so it must already be valid WQL.
                wmiClassName = (wmiClassName + (" where " + filter));
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(wmiClassName);
            System.Management.ManagementObjectSearcher managementObjects = new System.Management.ManagementObjectSearcher(wmiScope, query);
            // connectTimeout is in minutes here; the default 20 allows 20 minutes.
            managementObjects.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject instance in managementObjects.Get())
            {
                coll.Add(new MSFC_EventBuffer(instance));
            }
            return coll;
        }
    }
}

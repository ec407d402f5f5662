/*
 * Wraps one instance of the WMI class INTEL_ADAPTER_DATA_RATES_OID_SET from Root\WMI, exposing
 * Active, DataRates and InstanceName as typed pass-through properties over the held
 * ManagementObject. GetInstances opens a scope on the named machine, runs a WQL select that may be
 * narrowed by a caller-supplied where clause, and wraps every returned object through the
 * constructor. No other state is kept, so every read or write goes to that ManagementObject.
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
    /// <para><c>MelvoTro.root.wmi.INTEL_ADAPTER_DATA_RATES_OID_SET</c></para>
    /// </summary>
    public class INTEL_ADAPTER_DATA_RATES_OID_SET
    {
        
        /// <summary>
        /// Gets or sets ManagementObject;
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        public System.Nullable<bool> Active {
            get {
                return (this.ManagementObject["Active"] as System.Nullable<bool>);
            }
            set {
                this.ManagementObject["Active"] = value;
            }
        }
        
        public System.Nullable<uint> DataRates {
            get {
                // Returns null if the property is empty or comes back boxed as any type other than
                // uint, for example a wider or signed integer.
                return (this.ManagementObject["DataRates"] as System.Nullable<uint>);
            }
            set {
                // Only the held ManagementObject is updated; this class never calls Put, so the
                // new value is not written back to WMI here.
                this.ManagementObject["DataRates"] = value;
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
        /// Initializes a new instance of the <see cref="INTEL_ADAPTER_DATA_RATES_OID_SET" /> class.
        /// </summary>
        /// <param name="obj">
        /// ManagementObject to load data from.
        /// </param>
        public INTEL_ADAPTER_DATA_RATES_OID_SET(System.Management.ManagementObject obj)
        {
            // There is no null check; a null argument makes later property accesses throw
            // NullReferenceException.
            ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<INTEL_ADAPTER_DATA_RATES_OID_SET> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<INTEL_ADAPTER_DATA_RATES_OID_SET> coll = new System.Collections.Generic.List<INTEL_ADAPTER_DATA_RATES_OID_SET>();
            // Builds \\computerName\Root\WMI; the default "." targets the local machine.
            System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(("\\\\" 
                            + (computerName + "\\Root\\WMI")));
            // Connecting happens before the searcher options exist, so connectTimeout does not
            // limit this call.
            wmiScope.Connect();
            string wmiClassName = "select * from INTEL_ADAPTER_DATA_RATES_OID_SET";
            if ((string.IsNullOrEmpty(filter) == false))
            {
                // The filter text is inserted after " where " unchanged, so it must already be
                // valid WQL for this class.
                wmiClassName = (wmiClassName + (" where " + filter));
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(wmiClassName);
            System.Management.ManagementObjectSearcher managementObjects = new System.Management.ManagementObjectSearcher(wmiScope, query);
            // The second TimeSpan argument is minutes, so connectTimeout = 20 means a 20-minute
            // limit on the query.
            managementObjects.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject instance in managementObjects.Get())
            {
                coll.Add(new INTEL_ADAPTER_DATA_RATES_OID_SET(instance));
            }
            // The list holds one wrapper per returned instance and is empty, not null, when
            // nothing matches.
            return coll;
        }
    }
}

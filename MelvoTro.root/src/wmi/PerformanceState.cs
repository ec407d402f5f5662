/*
 * Wraps one instance of the WMI class PerformanceState from Root\WMI, exposing Flags, Frequency
 * and PercentFrequency as nullable uint pass-through properties over the held ManagementObject.
 * GetInstances connects to the named machine, runs a select with an optional where clause, and
 * wraps each result. It disposes the searcher and its result collection through using blocks once
 * every result has been wrapped. The wrapper keeps no state besides the ManagementObject.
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
    /// <para><c>MelvoTro.root.wmi.PerformanceState</c></para>
    /// </summary>
    public class PerformanceState
    {
        
        /// <summary>
        /// Gets or sets ManagementObject.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        public System.Nullable<uint> Flags {
            get {
                // Each getter here returns null when the value is missing or boxed as something
                // other than uint.
                return (this.ManagementObject["Flags"] as System.Nullable<uint>);
            }
            set {
                // Each setter here writes only to the in-memory object; nothing in this class
                // calls Put.
                this.ManagementObject["Flags"] = value;
            }
        }
        
        public System.Nullable<uint> Frequency {
            get {
                return (this.ManagementObject["Frequency"] as System.Nullable<uint>);
            }
            set {
                this.ManagementObject["Frequency"] = value;
            }
        }
        
        public System.Nullable<uint> PercentFrequency {
            get {
                return (this.ManagementObject["PercentFrequency"] as System.Nullable<uint>);
            }
            set {
                this.ManagementObject["PercentFrequency"] = value;
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PerformanceState" /> class.
        /// </summary>
        /// <param name="obj">
        /// ManagementObject to load data from.
        /// </param>
        public PerformanceState(System.Management.ManagementObject obj)
        {
            // Not null-checked; a null object makes every property throw NullReferenceException.
            ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<PerformanceState> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<PerformanceState> coll = new System.Collections.Generic.List<PerformanceState>();
            // The default "." yields \\.\Root\WMI, the local machine.
            System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(("\\\\" 
                            + (computerName + "\\Root\\WMI")));
            // The connection is made before the timeout below exists, so connectTimeout does not
            // limit it.
            wmiScope.Connect();
            string wmiClassName = "select * from PerformanceState";
            if ((string.IsNullOrEmpty(filter) == false))
            {
                // The filter is inserted verbatim after " where ", for example "Frequency > 0".
                wmiClassName = (wmiClassName + (" where " + filter));
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(wmiClassName);
            // The using block disposes the searcher when the method leaves it, including when
            // enumeration throws.
            using (System.Management.ManagementObjectSearcher managementObjects = new System.Management.ManagementObjectSearcher(wmiScope, query))
            {
                // connectTimeout fills the minutes slot of TimeSpan, so the default 20 means 20
                // minutes.
                managementObjects.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // The result collection is also disposed at the end of its block, after each
                // instance has been wrapped into coll.
                using (System.Management.ManagementObjectCollection results = managementObjects.Get())
                {
                    foreach (System.Management.ManagementObject instance in results)
                    {
                        coll.Add(new PerformanceState(instance));
                    }
                }
            }
            // Returns an empty list, never null, when the query finds nothing.
            return coll;
        }
    }
}

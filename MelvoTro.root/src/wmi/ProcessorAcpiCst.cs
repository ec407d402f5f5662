/*
 * Wraps one instance of the WMI class ProcessorAcpiCst from Root\WMI and exposes its Count as a
 * nullable uint and its State array as untyped objects over the held ManagementObject.
 * GetInstances connects to the named machine, runs a select with an optional where clause, and
 * wraps each result. It disposes the searcher and result collection through nested using blocks.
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
    /// <para><c>MelvoTro.root.wmi.ProcessorAcpiCst</c></para>
    /// </summary>
    public class ProcessorAcpiCst
    {
        
        /// <summary>
        /// Gets or sets ManagementObject.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        public System.Nullable<uint> Count {
            get {
                // This is read directly from WMI and is not compared with the length of State.
                return (this.ManagementObject["Count"] as System.Nullable<uint>);
            }
            set {
                this.ManagementObject["Count"] = value;
            }
        }
        
        public object[] State {
            get {
                // Returns null when the value is absent or is not an array that converts to
                // object[]; the elements are left untyped for the caller.
                return (this.ManagementObject["State"] as object[]);
            }
            set {
                // The array is stored as given on the local object only, with no check of its
                // contents.
                this.ManagementObject["State"] = value;
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessorAcpiCst" /> class.
        /// </summary>
        /// <param name="obj">
        /// ManagementObject to load data from.
        /// </param>
        public ProcessorAcpiCst(System.Management.ManagementObject obj)
        {
            // Stored without a null check.
            ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<ProcessorAcpiCst> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<ProcessorAcpiCst> coll = new System.Collections.Generic.List<ProcessorAcpiCst>();
            System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(("\\\\" 
                            + (computerName + "\\Root\\WMI")));
            // Connect runs before connectTimeout is applied to the searcher, so the timeout does
            // not cover it.
            wmiScope.Connect();
            string wmiClassName = "select * from ProcessorAcpiCst";
            if ((string.IsNullOrEmpty(filter) == false))
            {
                // The filter text follows " where " unchanged and must be valid WQL.
                wmiClassName = (wmiClassName + (" where " + filter));
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(wmiClassName);
            // Disposing the searcher at the end of this block happens even if enumeration throws.
            using (System.Management.ManagementObjectSearcher managementObjects = new System.Management.ManagementObjectSearcher(wmiScope, query))
            {
                // The second TimeSpan argument is minutes; a connectTimeout of 20 sets 20 minutes.
                managementObjects.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // The collection is disposed after the loop, once each result has already been
                // wrapped into coll.
                using (System.Management.ManagementObjectCollection results = managementObjects.Get())
                {
                    foreach (System.Management.ManagementObject instance in results)
                    {
                        coll.Add(new ProcessorAcpiCst(instance));
                    }
                }
            }
            return coll;
        }
    }
}

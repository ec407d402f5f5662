namespace MelvoTro.root.cimv2 {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Management;
    using System.Collections.Generic;
    
    /// <summary>
    /// CIM_ManagedElement is an abstract class that provides a common superclass (or top of the inheritance
    /// tree) for the System, Service, and Device hierarchies and allows for the relationship of inter-object dependencies
    /// between, for example, the System and Device hierarchies or the Software (Product) and Device hierarchies.
    /// </summary>
    /// <DERIVATION>CIM_LogicalElement</DERIVATION>
    /// <KEYWORDS>Hardware, Systems</KEYWORDS>
    /// <REQUIREMENTS>
    /// Windows NT/2000/XP/.NET Server: Requires version 5.0 or later.
    /// </REQUIREMENTS>
    /// <see cref="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cimwin32/aboutcimv10/cim_managedsystemelement.asp">CIM_ManagedSystemElement</see>
    public class CIM_ManagedSystemElement {
        
        public ManagementObject ManagementObject {
            get;
            set;
        }
        
        /// <summary>
        /// <br />
        /// Caption of the managed object.
        /// </summary>
        public string Caption {
            get {
                return (ManagementObject["Caption"] as string);
            }
            set {
                ManagementObject["Caption"] = value;
            }
        }
        
        /// <summary>
        /// <br />
        /// Description for the managed element.
        /// </summary>
        public string Description {
            get {
                return (ManagementObject["Description"] as string);
            }
            set {
                ManagementObject["Description"] = value;
            }
        }
        
        /// <summary>
        /// <br />Date the element was installed or first referenced.
        /// </summary>
        public System.Nullable<System.DateTime> InstallDate {
            get {
                if ((ManagementObject["InstallDate"] != null)) {
                    return ManagementDateTimeConverter.ToDateTime((ManagementObject["InstallDate"] as string));
                }
                else {
                    return null;
                }
            }
            set {
                ManagementObject["InstallDate"] = value;
            }
        }
        
        /// <summary>
        /// <br /><br /><br />Unique name for the managed element.
        /// </summary>
        public string Name {
            get {
                return (ManagementObject["Name"] as string);
            }
            set {
                ManagementObject["Name"] = value;
            }
        }
        
        /// <summary>
        /// <br />
        /// Status of the managed element.
        /// </summary>
        public string Status {
            get {
                return (ManagementObject["Status"] as string);
            }
            set {
                ManagementObject["Status"] = value;
            }
        }
        
        public CIM_ManagedSystemElement(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Enumerates the instances.
        /// </summary>
        /// <param name="computerName">Name of the computer.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="connectTimeout">The connect timeout.</param>
        /// <returns>IList&lt;CIM_ManagedSystemElement&gt;.</returns>
        public static IList<CIM_ManagedSystemElement> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<CIM_ManagedSystemElement> results = new List<CIM_ManagedSystemElement>();
            ManagementScope scope = new ManagementScope(("\\\\" 
                            + (computerName + "\\root\\cimv2")));
            scope.Connect();
            string query = "select * from CIM_ManagedSystemElement";
            if ((string.IsNullOrEmpty(filter) == false)) {
                query = (query + (" where " + filter));
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject currentObject in searcher.Get()) {
                results.Add(new CIM_ManagedSystemElement(currentObject));
            }
            return results;
        }
    }
}

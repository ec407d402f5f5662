/*
 * Wraps one WMI CIM_PhysicalElement instance from the root\cimv2 namespace as a set of typed C#
 * properties, each of which reads or writes the WMI property with the same name on the wrapped
 * ManagementObject. Callers usually get instances from GetInstances. It connects to a machine,
 * runs a WQL select with an optional where clause, and wraps each result. The constructor can also
 * wrap an object fetched elsewhere. Each property indexes ManagementObject directly, so that
 * object must be non-null before any property is used. Setters change only the in-memory object,
 * since nothing in this class writes it back to WMI with Put.
 */
namespace MelvoTro.root.cimv2 {
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management;
    
    
    public class CIM_PhysicalElement {
        
        /// <summary>
        /// The wrapped WMI object that every property reads and writes by name. If it is null, each
        /// accessor throws NullReferenceException.
        /// </summary>
        public System.Management.ManagementObject ManagementObject {get; set;}
        
        public string Caption {
            get {
                // The "as string" cast gives null both when the WMI value is null and when it
                // holds a non-string value, so a null result does not tell these cases apart.
                return (this.ManagementObject["Caption"] as string);
            }
            set {
                this.ManagementObject["Caption"] = value;
            }
        }
        
        public string CreationClassName {
            get {
                return (this.ManagementObject["CreationClassName"] as string);
            }
            set {
                this.ManagementObject["CreationClassName"] = value;
            }
        }
        
        public string Description {
            get {
                return (this.ManagementObject["Description"] as string);
            }
            set {
                this.ManagementObject["Description"] = value;
            }
        }
        
        public DateTime? InstallDate {
            get {
                // The null check runs first because ManagementDateTimeConverter.ToDateTime expects
                // a DMTF datetime string and cannot parse a missing value. A null stored value
                // therefore reads back as a null DateTime.
                if ((this.ManagementObject["InstallDate"] != null)) {
                    return System.Management.ManagementDateTimeConverter.ToDateTime((this.ManagementObject["InstallDate"] as string));
                }
                else {
                    return null;
                }
            }
            set {
                // The setter converts back to a DMTF string with ToDmtfDateTime, so the stored
                // value has the same string form the getter parses. Assigning null stores null.
                this.ManagementObject["InstallDate"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        public string Manufacturer {
            get {
                return (this.ManagementObject["Manufacturer"] as string);
            }
            set {
                this.ManagementObject["Manufacturer"] = value;
            }
        }
        
        public string Model {
            get {
                return (this.ManagementObject["Model"] as string);
            }
            set {
                this.ManagementObject["Model"] = value;
            }
        }
        
        public string Name {
            get {
                return (this.ManagementObject["Name"] as string);
            }
            set {
                this.ManagementObject["Name"] = value;
            }
        }
        
        public string OtherIdentifyingInfo {
            get {
                return (this.ManagementObject["OtherIdentifyingInfo"] as string);
            }
            set {
                this.ManagementObject["OtherIdentifyingInfo"] = value;
            }
        }
        
        public string PartNumber {
            get {
                return (this.ManagementObject["PartNumber"] as string);
            }
            set {
                this.ManagementObject["PartNumber"] = value;
            }
        }
        
        public bool? PoweredOn {
            get {
                // "as bool?" turns a null or non-boolean value into null, so null here means the
                // value is not known, not false.
                return (this.ManagementObject["PoweredOn"] as bool?);
            }
            set {
                this.ManagementObject["PoweredOn"] = value;
            }
        }
        
        public string SerialNumber {
            get {
                return (this.ManagementObject["SerialNumber"] as string);
            }
            set {
                this.ManagementObject["SerialNumber"] = value;
            }
        }
        
        public string SKU {
            get {
                return (this.ManagementObject["SKU"] as string);
            }
            set {
                this.ManagementObject["SKU"] = value;
            }
        }
        
        public string Status {
            get {
                return (this.ManagementObject["Status"] as string);
            }
            set {
                this.ManagementObject["Status"] = value;
            }
        }
        
        public string Tag {
            get {
                return (this.ManagementObject["Tag"] as string);
            }
            set {
                this.ManagementObject["Tag"] = value;
            }
        }
        
        public string Version {
            get {
                return (this.ManagementObject["Version"] as string);
            }
            set {
                this.ManagementObject["Version"] = value;
            }
        }
        
        /// <summary>
        /// Stores the given object without checking it. A null argument only fails later, at the
        /// first property access.
        /// </summary>
        public CIM_PhysicalElement(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns every CIM_PhysicalElement on computerName as wrappers ("." is the local
        /// machine). A null or empty filter returns all instances; any other filter narrows the
        /// query. Connection and query failures surface as exceptions from System.Management.
        /// </summary>
        public static IList<CIM_PhysicalElement> GetInstances(String computerName = ".", String filter = "", int connectTimeout = 20) {
            List<CIM_PhysicalElement> items = new List<CIM_PhysicalElement>();
            // The scope path is built as \\computerName\root\cimv2. For example, computerName
            // "srv1" gives \\srv1\root\cimv2.
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            // Connecting before the query is built makes connection errors appear here, before any
            // searcher exists.
            scope.Connect();
            String selectQuery = "select * from CIM_PhysicalElement";
            // The filter is appended verbatim after "where", so it must be a WQL condition without
            // the keyword. For example, Tag = 'X' gives select * from CIM_PhysicalElement where
            // Tag = 'X'.
            if (!String.IsNullOrEmpty(filter)) {
                selectQuery += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(selectQuery);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query)) {
                // connectTimeout is used as minutes, since TimeSpan(0, 20, 0) is twenty minutes
                // for the default. It applies to the query only, because Connect has already run.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // Both the searcher and the result collection are disposed when their using blocks
                // end, after every object has been wrapped into items.
                using (ManagementObjectCollection results = searcher.Get()) {
                    foreach (ManagementObject obj in results) {
                        items.Add(new CIM_PhysicalElement(obj));
                    }
                }
            }
            return items;
        }
    }
}

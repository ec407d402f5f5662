/*
 * Wraps instances of the raw .NET remoting performance class from WMI. Its counter properties hold
 * uncooked counter values alongside the Frequency_* and Timestamp_* fields used to turn them into
 * rates. GetInstances queries root\cimv2 on the named machine for every instance of the class
 * matching this type's name, optionally with a where clause, and wraps each result. The properties
 * forward reads and writes by name to the held ManagementObject. Property names and types match
 * the formatted remoting wrapper exactly, so the two differ only in the WMI class they query.
 */
namespace MelvoTro.root.cimv2 {
    using System;
    using System.ComponentModel;
    using System.Collections;
    using System.Management;
    using System.Collections.Generic;
    
    
    public class Win32_PerfRawData_NETFramework_NETCLRRemoting
    {
        /// <summary>
        /// Every accessor below dereferences this, so a wrapper built with null throws
        /// NullReferenceException on its first property access.
        /// </summary>
        public ManagementObject ManagementObject { get; set;}
        
        public string Caption {
            get {
                return ManagementObject["Caption"] as string;
            }
            set {
                ManagementObject["Caption"] = value;
            }
        }
        
        /// <summary>
        /// Count-style values such as Channels are read as uint?; they are current counts, not
        /// rates, so they need no timestamp arithmetic.
        /// </summary>
        public System.Nullable<uint> Channels {
            get {
                return ManagementObject["Channels"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["Channels"] = value;
            }
        }
        
        public System.Nullable<uint> ContextBoundClassesLoaded {
            get {
                return ManagementObject["ContextBoundClassesLoaded"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["ContextBoundClassesLoaded"] = value;
            }
        }
        
        public System.Nullable<uint> ContextBoundObjectsAllocPersec {
            get {
                return ManagementObject["ContextBoundObjectsAllocPersec"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["ContextBoundObjectsAllocPersec"] = value;
            }
        }
        
        public System.Nullable<uint> ContextProxies {
            get {
                return ManagementObject["ContextProxies"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["ContextProxies"] = value;
            }
        }
        
        public System.Nullable<uint> Contexts {
            get {
                return ManagementObject["Contexts"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["Contexts"] = value;
            }
        }
        
        public string Description {
            get {
                return ManagementObject["Description"] as string;
            }
            set {
                ManagementObject["Description"] = value;
            }
        }
        
        /// <summary>
        /// Frequency_* values are clock ticks per second and Timestamp_* the matching clock
        /// readings at sample time, both held as ulong?.
        /// </summary>
        public System.Nullable<ulong> Frequency_Object {
            get {
                return ManagementObject["Frequency_Object"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["Frequency_Object"] = value;
            }
        }
        
        public System.Nullable<ulong> Frequency_PerfTime {
            get {
                return ManagementObject["Frequency_PerfTime"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["Frequency_PerfTime"] = value;
            }
        }
        
        public System.Nullable<ulong> Frequency_Sys100NS {
            get {
                return ManagementObject["Frequency_Sys100NS"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["Frequency_Sys100NS"] = value;
            }
        }
        
        public string Name {
            get {
                return ManagementObject["Name"] as string;
            }
            set {
                ManagementObject["Name"] = value;
            }
        }
        
        /// <summary>
        /// In the raw class, this value is a running count; a rate needs two samples, computed as
        /// (N1 − N0) ÷ ((T1 − T0) ÷ Frequency_PerfTime), with Timestamp_PerfTime as T. Example:
        /// counts of 1000 and then 1500, with timestamps 10,000,000 apart and a frequency of
        /// 10,000,000, give 500 calls per second.
        /// </summary>
        public System.Nullable<uint> RemoteCallsPersec {
            get {
                return ManagementObject["RemoteCallsPersec"] as System.Nullable<uint>;
            }
            set {
                // Writes only the in-memory object; no Put is issued here, so WMI itself is
                // unchanged.
                ManagementObject["RemoteCallsPersec"] = value;
            }
        }
        
        public System.Nullable<ulong> Timestamp_Object {
            get {
                return ManagementObject["Timestamp_Object"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["Timestamp_Object"] = value;
            }
        }
        
        public System.Nullable<ulong> Timestamp_PerfTime {
            get {
                return ManagementObject["Timestamp_PerfTime"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["Timestamp_PerfTime"] = value;
            }
        }
        
        public System.Nullable<ulong> Timestamp_Sys100NS {
            get {
                return ManagementObject["Timestamp_Sys100NS"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }
        
        public System.Nullable<uint> TotalRemoteCalls {
            get {
                return ManagementObject["TotalRemoteCalls"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["TotalRemoteCalls"] = value;
            }
        }
        
        /// <summary>
        /// Stores the reference without copying it, so changes made through the setters are visible
        /// to anyone else holding obj.
        /// </summary>
        public Win32_PerfRawData_NETFramework_NETCLRRemoting(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        
        /// <summary>
        /// Returns one wrapper per matching instance. A failed connection or query throws instead
        /// of returning an empty list.
        /// </summary>
        public static IList<Win32_PerfRawData_NETFramework_NETCLRRemoting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfRawData_NETFramework_NETCLRRemoting> resultCollection = new List<Win32_PerfRawData_NETFramework_NETCLRRemoting>();
            // "." as computerName targets the local machine; any other value is inserted between
            // \\ and \root\cimv2 as is.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            // Because the from clause uses this type's name, the C# class name must stay identical
            // to the WMI class name.
            string query = "select * from " + typeof(Win32_PerfRawData_NETFramework_NETCLRRemoting).Name;
            
            // A null or empty filter sends the bare select; otherwise the text follows " where "
            // verbatim.
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter ;
            }
            
            var objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery)) {
                // The second TimeSpan argument is minutes, so 20 means a 20-minute limit on the
                // search.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get()) {
                    
                    // Each object the searcher yields is wrapped in order; the wrappers outlive
                    // the disposed result collection inside the list.
                    foreach (ManagementObject result in results) {
                        resultCollection.Add(new Win32_PerfRawData_NETFramework_NETCLRRemoting(result));
                    }
                }
            }
            
            return resultCollection;
        }
    }
}

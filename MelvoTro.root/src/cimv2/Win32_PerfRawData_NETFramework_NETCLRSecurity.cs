/*
 * Wraps instances of the raw .NET security performance class from WMI so that its counters can be
 * read as typed properties, and lists them from a given machine. GetInstances opens root\cimv2
 * there and selects every instance of the class named like this type, optionally filtered by a WQL
 * condition. It wraps each returned ManagementObject. Accessors read and write the wrapped object
 * by property name on every call. Unlike the formatted security wrapper, this one also exposes
 * PercentTimeinRTchecks_Base, the denominator needed to turn the raw percentage counter into a
 * percentage.
 */
namespace MelvoTro.root.cimv2 {
    using System;
    using System.ComponentModel;
    using System.Collections;
    using System.Management;
    using System.Collections.Generic;
    
    
    public class Win32_PerfRawData_NETFramework_NETCLRSecurity
    {
        /// <summary>
        /// Shared by all properties below and assigned in the constructor; reassigning it makes
        /// later reads come from the new object.
        /// </summary>
        public ManagementObject ManagementObject { get; set;}
        
        /// <summary>
        /// A property name missing from the WMI class makes the indexer throw a
        /// ManagementException, while a present null value reads as null.
        /// </summary>
        public string Caption {
            get {
                return ManagementObject["Caption"] as string;
            }
            set {
                ManagementObject["Caption"] = value;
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
        
        public System.Nullable<uint> NumberLinkTimeChecks {
            get {
                return ManagementObject["NumberLinkTimeChecks"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["NumberLinkTimeChecks"] = value;
            }
        }
        
        /// <summary>
        /// This raw value is a numerator, not a percentage; the percentage is 100 ×
        /// PercentTimeinRTchecks ÷ PercentTimeinRTchecks_Base, so 30 over a base of 120 gives 25
        /// percent. A base of 0 leaves the percentage undefined.
        /// </summary>
        public System.Nullable<uint> PercentTimeinRTchecks {
            get {
                return ManagementObject["PercentTimeinRTchecks"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["PercentTimeinRTchecks"] = value;
            }
        }
        
        /// <summary>
        /// The denominator for PercentTimeinRTchecks, read as uint? like its numerator; if either
        /// cast yields null, the percentage cannot be formed.
        /// </summary>
        public System.Nullable<uint> PercentTimeinRTchecks_Base {
            get {
                return ManagementObject["PercentTimeinRTchecks_Base"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["PercentTimeinRTchecks_Base"] = value;
            }
        }
        
        /// <summary>
        /// Typed ulong? while the neighbouring counters are uint?, and each as cast is exact, so a
        /// boxed value of the other width reads as null.
        /// </summary>
        public System.Nullable<ulong> PercentTimeSigAuthenticating {
            get {
                return ManagementObject["PercentTimeSigAuthenticating"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["PercentTimeSigAuthenticating"] = value;
            }
        }
        
        public System.Nullable<uint> StackWalkDepth {
            get {
                return ManagementObject["StackWalkDepth"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["StackWalkDepth"] = value;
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
        
        public System.Nullable<uint> TotalRuntimeChecks {
            get {
                return ManagementObject["TotalRuntimeChecks"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["TotalRuntimeChecks"] = value;
            }
        }
        
        /// <summary>
        /// Wraps obj with no validation or copy; GetInstances passes each search result here.
        /// </summary>
        public Win32_PerfRawData_NETFramework_NETCLRSecurity(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        
        /// <summary>
        /// Defaults query the local machine, apply no where clause and allow 20 minutes for the
        /// search.
        /// </summary>
        public static IList<Win32_PerfRawData_NETFramework_NETCLRSecurity> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfRawData_NETFramework_NETCLRSecurity> resultCollection = new List<Win32_PerfRawData_NETFramework_NETCLRSecurity>();
            // The namespace path is fixed to root\cimv2; only the host part varies with
            // computerName.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect runs before the query so that connection failures surface as exceptions here
            // rather than during enumeration.
            scope.Connect();
            string query = "select * from " + typeof(Win32_PerfRawData_NETFramework_NETCLRSecurity).Name;
            
            if (!string.IsNullOrEmpty(filter)) {
                // filter is appended unchanged, so its WQL syntax and quoting are checked only
                // when the query runs.
                query += " where " + filter ;
            }
            
            var objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery)) {
                // TimeSpan(0, connectTimeout, 0) is hours, minutes, seconds, so connectTimeout
                // counts minutes.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get()) {
                    
                    foreach (ManagementObject result in results) {
                        resultCollection.Add(new Win32_PerfRawData_NETFramework_NETCLRSecurity(result));
                    }
                }
            }
            
            // An empty list comes back when no instance matches; the list is never null.
            return resultCollection;
        }
    }
}

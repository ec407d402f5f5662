namespace MelvoTro.root.cimv2 {
    public class  Win32_PerfRawData_NETFramework_NETCLRJit
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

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

/// <summary>
/// WMI Type: uint64
/// 
/// The object time stamp when this data was collected.
/// </summary>
        public System.Nullable<ulong> Frequency_Object {
            get {
                return ManagementObject["Frequency_Object"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["Frequency_Object"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint64
/// 
/// The time stamp using the performance counter timer when this data was collected.
/// </summary>
        public System.Nullable<ulong> Frequency_PerfTime {
            get {
                return ManagementObject["Frequency_PerfTime"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["Frequency_PerfTime"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint64
/// 
/// Time reported in units of 100 nanoseconds.
/// </summary>
        public System.Nullable<ulong> Frequency_Sys100NS {
            get {
                return ManagementObject["Frequency_Sys100NS"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["Frequency_Sys100NS"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint32
/// 
/// This counter displays the total number of Microsoft intermediate language (MSIL) bytes compiled by the just-in-time (JIT) compiler since the last process was startedThis counter is updated at the end of every JIT compilation phase. A JIT compilation phase occurs when a method and its dependents are being compiled.
/// </summary>
        public System.Nullable<uint> ILBytesJittedPersec {
            get {
                return ManagementObject["ILBytesJittedPersec"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["ILBytesJittedPersec"] = value;     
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
/// WMI Type: uint32
/// 
/// This counter displays the cumulative number of Microsoft intermediate language (MSIL) bytes that have been compiled by the just-in-time (JIT) compiler since the start of a process.
/// </summary>
        public System.Nullable<uint> NumberofILBytesJitted {
            get {
                return ManagementObject["NumberofILBytesJitted"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["NumberofILBytesJitted"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint32
/// 
/// This counter reflects the number of methods Just-In-Time compiled.This counter can be used to note an excessive amount of rejit activity, meaning a method is being jitted and then minimally optimized and then rejitted as fully optimized to review the startup performance of a process.
/// </summary>
        public System.Nullable<uint> NumberofMethodsJitted {
            get {
                return ManagementObject["NumberofMethodsJitted"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["NumberofMethodsJitted"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint32
/// 
/// This counter displays the percentage of time spent in Just-In-Time (JIT) compilation since the last monitoring cycle.The JIT compiler is activated each time a new method is called. Use this counter as an indicator of whether the methods are being JIT compiled appropriatelyThis counter is updated at the end of every JIT compilation phase. A JIT compilation phase occurs when a method and its dependents are being compiled.
/// </summary>
        public System.Nullable<uint> PercentTimeinJit {
            get {
                return ManagementObject["PercentTimeinJit"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["PercentTimeinJit"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint32
/// 
/// Basetime for calculating PercentTimeInJit.
/// </summary>
        public System.Nullable<uint> PercentTimeinJit_Base {
            get {
                return ManagementObject["PercentTimeinJit_Base"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["PercentTimeinJit_Base"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint32
/// 
/// This counter is obsolete.
/// </summary>
        public System.Nullable<uint> StandardJitFailures {
            get {
                return ManagementObject["StandardJitFailures"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["StandardJitFailures"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint64
/// 
/// The time stamp when this object is retrieved in the form of a 64-bit VARIANT time value.
/// </summary>
        public System.Nullable<ulong> Timestamp_Object {
            get {
                return ManagementObject["Timestamp_Object"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["Timestamp_Object"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint64
/// 
/// The object time stamp when this data was collected.
/// </summary>
        public System.Nullable<ulong> Timestamp_PerfTime {
            get {
                return ManagementObject["Timestamp_PerfTime"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["Timestamp_PerfTime"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint64
/// 
/// Time reported in units of 100 nanoseconds.
/// </summary>
        public System.Nullable<ulong> Timestamp_Sys100NS {
            get {
                return ManagementObject["Timestamp_Sys100NS"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["Timestamp_Sys100NS"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint32
/// 
/// This counter displays the total number of Microsoft intermediate language (MSIL) bytes compiled by the just-in-time (JIT) compiler since the start of the application. This counter can be examined after a "steady state" has been reached to measure the total amount of code that is JIT compiled for a given scenario.
/// </summary>
        public System.Nullable<uint> TotalNumberofILBytesJitted {
            get {
                return ManagementObject["TotalNumberofILBytesJitted"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["TotalNumberofILBytesJitted"] = value;     
            }
        }

        public Win32_PerfRawData_NETFramework_NETCLRJit(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }

/// <summary>
///     Retrieves a list of <see cref="Win32_PerfRawData_NETFramework_NETCLRJit"/>, optionally filtered by a WHERE clause
/// <br/><see cref="M:Win32_PerfRawData_NETFramework_NETCLRJit.GetInstances(string computerName=".", string filter="", int connectTimeout=20)" />
/// </summary>
        public static System.Collections.Generic.IList<Win32_PerfRawData_NETFramework_NETCLRJit> GetInstances(
            string computerName = ".",
            string filter = ""
            , int connectTimeout = 20
            )
        {
            System.Collections.Generic.List<Win32_PerfRawData_NETFramework_NETCLRJit> result = new System.Collections.Generic.List<Win32_PerfRawData_NETFramework_NETCLRJit>();

            var mgmtScope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            mgmtScope.Connect();
            string query = @"select * from Win32_PerfRawData_NETFramework_NETCLRJit";
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter;
            }
            var queryObj = new System.Management.ObjectQuery(query);
            using (var searcher = new System.Management.ManagementObjectSearcher(mgmtScope, queryObj)) {
                searcher.Options.Timeout = new System.TimeSpan(0, /*minutes*/connectTimeout, /*seconds*/0);

                using (var collection = searcher.Get()) {
                    foreach (System.Management.ManagementObject obj in collection) {
                        result.Add(new Win32_PerfRawData_NETFramework_NETCLRJit(obj));
                    }
                }
            }

            return result;
        }
    }
}

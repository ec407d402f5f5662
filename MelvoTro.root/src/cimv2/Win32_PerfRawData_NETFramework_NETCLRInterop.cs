namespace MelvoTro.root.cimv2 {
    public class  Win32_PerfRawData_NETFramework_NETCLRInterop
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
/// Total number of CCWs created.
/// </summary>
        public System.Nullable<uint> NumberofCCWs {
            get {
                return ManagementObject["NumberofCCWs"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["NumberofCCWs"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint32
/// 
/// Total number of times marshalling has been performed, this includes arguments and return values from method calls from native to managed code and back.
/// </summary>
        public System.Nullable<uint> Numberofmarshalling {
            get {
                return ManagementObject["Numberofmarshalling"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["Numberofmarshalling"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint32
/// 
/// Total number of stubs generated.
/// </summary>
        public System.Nullable<uint> NumberofStubs {
            get {
                return ManagementObject["NumberofStubs"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["NumberofStubs"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint32
/// 
/// Total number of type library exports per second.
/// </summary>
        public System.Nullable<uint> NumberofTLBexportsPersec {
            get {
                return ManagementObject["NumberofTLBexportsPersec"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["NumberofTLBexportsPersec"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint32
/// 
/// Total number of type library imports per second.
/// </summary>
        public System.Nullable<uint> NumberofTLBimportsPersec {
            get {
                return ManagementObject["NumberofTLBimportsPersec"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["NumberofTLBimportsPersec"] = value;     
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

        public Win32_PerfRawData_NETFramework_NETCLRInterop(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }

/// <summary>
///     Retrieves a list of <see cref="Win32_PerfRawData_NETFramework_NETCLRInterop"/>, optionally filtered by a WHERE clause
/// <br/><see cref="M:Win32_PerfRawData_NETFramework_NETCLRInterop.GetInstances(string computerName=".", string filter="", int connectTimeout=20)" />
/// </summary>
        public static System.Collections.Generic.IList<Win32_PerfRawData_NETFramework_NETCLRInterop> GetInstances(
            string computerName = ".",
            string filter = ""
            , int connectTimeout = 20
            )
        {
            System.Collections.Generic.List<Win32_PerfRawData_NETFramework_NETCLRInterop> result = new System.Collections.Generic.List<Win32_PerfRawData_NETFramework_NETCLRInterop>();

            var mgmtScope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            mgmtScope.Connect();
            string query = @"select * from Win32_PerfRawData_NETFramework_NETCLRInterop";
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter;
            }
            var queryObj = new System.Management.ObjectQuery(query);
            using (var searcher = new System.Management.ManagementObjectSearcher(mgmtScope, queryObj)) {
                searcher.Options.Timeout = new System.TimeSpan(0, /*minutes*/connectTimeout, /*seconds*/0);

                using (var collection = searcher.Get()) {
                    foreach (System.Management.ManagementObject obj in collection) {
                        result.Add(new Win32_PerfRawData_NETFramework_NETCLRInterop(obj));
                    }
                }
            }

            return result;
        }
    }
}

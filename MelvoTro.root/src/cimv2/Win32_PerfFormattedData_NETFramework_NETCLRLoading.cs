namespace MelvoTro.root.cimv2 {
    public class  Win32_PerfFormattedData_NETFramework_NETCLRLoading
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

/// <summary>
/// WMI Type: uint32
/// 
/// Current depth of assembly search per application.
/// </summary>
        public System.Nullable<uint> AssemblySearchLength {
            get {
                return ManagementObject["AssemblySearchLength"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["AssemblySearchLength"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint64
/// 
/// Total bytes committed by the loader across all application domains. A committed page will always be in memory, and it may have been modified.
/// </summary>
        public System.Nullable<ulong> BytesinLoaderHeap {
            get {
                return ManagementObject["BytesinLoaderHeap"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["BytesinLoaderHeap"] = value;     
            }
        }

        public string Caption {
            get {
                return ManagementObject["Caption"] as string;
            }
            set {
                ManagementObject["Caption"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint32
/// 
/// Current number of AppDomains loaded in this application.AppDomains (application domains) provide an isolated environment to load, execute, and unload applications.
/// </summary>
        public System.Nullable<uint> Currentappdomains {
            get {
                return ManagementObject["Currentappdomains"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["Currentappdomains"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint32
/// 
/// The current number of assemblies loaded across all AppDomains in this application.If the assembly is loaded as domain-neutral from multiple AppDomains then this counter is incremented once only. Assemblies can be loaded as domain-neutral when their code can be shared by all AppDomains or they can be loaded as domain-specific when their code is private to the AppDomain.
/// </summary>
        public System.Nullable<uint> CurrentAssemblies {
            get {
                return ManagementObject["CurrentAssemblies"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["CurrentAssemblies"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint32
/// 
/// Current number of classes loaded in all assemblies.
/// </summary>
        public System.Nullable<uint> CurrentClassesLoaded {
            get {
                return ManagementObject["CurrentClassesLoaded"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["CurrentClassesLoaded"] = value;     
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
/// WMI Type: uint64
/// 
/// Percentage of thread execution time required to load types. This counter is updated at the end of a class load.
/// </summary>
        public System.Nullable<ulong> PercentTimeLoading {
            get {
                return ManagementObject["PercentTimeLoading"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["PercentTimeLoading"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint32
/// 
/// Rate at which AppDomains are created.This counter is incremented at the end of an AppDomain load operation.
/// </summary>
        public System.Nullable<uint> Rateofappdomains {
            get {
                return ManagementObject["Rateofappdomains"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["Rateofappdomains"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint32
/// 
/// Rate at which AppDomains are unloaded.AppDomains provide an isolated environment to load and execute code. This counter is incremented at the end of an AppDomain unload operation.
/// </summary>
        public System.Nullable<uint> Rateofappdomainsunloaded {
            get {
                return ManagementObject["Rateofappdomainsunloaded"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["Rateofappdomainsunloaded"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint32
/// 
/// Rate at which the runtime loads Assemblies across all AppDomains.If the assembly is loaded as domain-neutral from multiple AppDomains then this counter is incremented once only. Assemblies can be loaded as domain-neutral when their code can be shared by all AppDomains or they can be loaded as domain-specific when their code is private to the AppDomain.
/// </summary>
        public System.Nullable<uint> RateofAssemblies {
            get {
                return ManagementObject["RateofAssemblies"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["RateofAssemblies"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint32
/// 
/// Rate at which classes are loaded per second.This counter should not be confused with JIT compilation, where methods are just-in-time compiled.
/// </summary>
        public System.Nullable<uint> RateofClassesLoaded {
            get {
                return ManagementObject["RateofClassesLoaded"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["RateofClassesLoaded"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint32
/// 
/// Rate at which class and type loads have failed. Classes are loaded when they are first referenced. Type loads happen explicitly through Type.Load or implicitly through serialization. This counter does not differentiate between the two kinds of loads.
/// </summary>
        public System.Nullable<uint> RateofLoadFailures {
            get {
                return ManagementObject["RateofLoadFailures"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["RateofLoadFailures"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint64
/// 
/// The object time stamp when this data was collected.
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
/// The time stamp using the performance counter timer when this data was collected.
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
/// Total number of AppDomains (application domains) loaded since the start of the application. AppDomains provide an isolated environment to load and execute applications. This counter was designed to indicate the peak number of AppDomains loaded at any given time.
/// </summary>
        public System.Nullable<uint> TotalAppdomains {
            get {
                return ManagementObject["TotalAppdomains"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["TotalAppdomains"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint32
/// 
/// Total number of times that AppDomains have been unloaded since the start of the application.AppDomains (application domains) provide an isolated environment to load, execute, and unload applications. This counter was designed to track the total number of AppDomains that have been unloaded since the start of the application. You can use this counter along with the Total AppDomains counter to determine the number of 'live' AppDomains.
/// </summary>
        public System.Nullable<uint> Totalappdomainsunloaded {
            get {
                return ManagementObject["Totalappdomainsunloaded"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["Totalappdomainsunloaded"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint32
/// 
/// The total number of assemblies loaded since the start of this application.If the assembly is loaded as domain-neutral from multiple AppDomains then this counter is incremented once only. Assemblies can be loaded as domain-neutral when their code can be shared by all AppDomains or they can be loaded as domain-specific when their code is private to the AppDomain.
/// </summary>
        public System.Nullable<uint> TotalAssemblies {
            get {
                return ManagementObject["TotalAssemblies"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["TotalAssemblies"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint32
/// 
/// The total number of classes loaded since the start of the application.This counter can be examined to determine if an application has reached steady state in its use of the runtime. A steady state can be defined as the point in application processing when the counter value stops incrementing. This can imply that the application has completed its first iteration of logic and is now processing subsequent iterations. This counter should not be confused with JIT compilation where methods are just-in-time compiled.
/// </summary>
        public System.Nullable<uint> TotalClassesLoaded {
            get {
                return ManagementObject["TotalClassesLoaded"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["TotalClassesLoaded"] = value;     
            }
        }

/// <summary>
/// WMI Type: uint32
/// 
/// Total number of class and type loads that have failed since the start of the application. Classes are loaded when they are first referenced. Type loads happen explicitly through Type.Load or implicitly through serialization. This counter does not distinguish between these two kinds of loads.
/// </summary>
        public System.Nullable<uint> TotalNumberofLoadFailures {
            get {
                return ManagementObject["TotalNumberofLoadFailures"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["TotalNumberofLoadFailures"] = value;     
            }
        }

        public Win32_PerfFormattedData_NETFramework_NETCLRLoading(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }

/// <summary>
///     Retrieves a list of <see cref="Win32_PerfFormattedData_NETFramework_NETCLRLoading"/>, optionally filtered by a WHERE clause
/// <br/><see cref="M:Win32_PerfFormattedData_NETFramework_NETCLRLoading.GetInstances(string computerName=".", string filter="", int connectTimeout=20)" />
/// </summary>
        public static System.Collections.Generic.IList<Win32_PerfFormattedData_NETFramework_NETCLRLoading> GetInstances(
            string computerName = ".",
            string filter = ""
            , int connectTimeout = 20
            )
        {
            System.Collections.Generic.List<Win32_PerfFormattedData_NETFramework_NETCLRLoading> result = new System.Collections.Generic.List<Win32_PerfFormattedData_NETFramework_NETCLRLoading>();

            var mgmtScope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            mgmtScope.Connect();
            string query = @"select * from Win32_PerfFormattedData_NETFramework_NETCLRLoading";
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter;
            }
            var queryObj = new System.Management.ObjectQuery(query);
            using (var searcher = new System.Management.ManagementObjectSearcher(mgmtScope, queryObj)) {
                searcher.Options.Timeout = new System.TimeSpan(0, /*minutes*/connectTimeout, /*seconds*/0);

                using (var collection = searcher.Get())
                foreach (System.Management.ManagementObject obj in collection) {
                    result.Add(new Win32_PerfFormattedData_NETFramework_NETCLRLoading(obj));
                }
            }

            return result;
        }
    }
}

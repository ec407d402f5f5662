/*
 * Exposes WMI Win32_NamedJobObjectLimitSetting objects in root\cimv2 as typed wrappers over a
 * ManagementObject. Numeric limits read through as casts to Nullable<uint> or, for the two time
 * limits, Nullable<ulong>, and every setter writes back to the same wrapped object. GetInstances
 * connects, runs the optionally filtered query, disposes its searcher and result collection, and
 * returns one wrapper per result.
 */
namespace MelvoTro.root.cimv2 { 
    public class Win32_NamedJobObjectLimitSetting {
        public System.Management.ManagementObject ManagementObject {
            get;
            set;
        }

        public System.Nullable<uint> ActiveProcessLimit {
            get {
                // Reads as null when the value is missing or boxed as another numeric type, such
                // as ulong.
                return ManagementObject["ActiveProcessLimit"] as System.Nullable<uint>;
            }
            set {
                // Setting a value changes only the local object until a Put call is made on
                // ManagementObject.
                ManagementObject["ActiveProcessLimit"] = value;
            }
        }

        public System.Nullable<uint> Affinity {
            get {
                return ManagementObject["Affinity"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["Affinity"] = value;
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

        public string Description {
            get {
                return ManagementObject["Description"] as string;
            }
            set {
                ManagementObject["Description"] = value;
            }
        }

        public System.Nullable<uint> JobMemoryLimit {
            get {
                return ManagementObject["JobMemoryLimit"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["JobMemoryLimit"] = value;
            }
        }

        public System.Nullable<uint> LimitFlags {
            get {
                return ManagementObject["LimitFlags"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["LimitFlags"] = value;
            }
        }

        public System.Nullable<uint> MaximumWorkingSetSize {
            get {
                return ManagementObject["MaximumWorkingSetSize"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["MaximumWorkingSetSize"] = value;
            }
        }

        public System.Nullable<uint> MinimumWorkingSetSize {
            get {
                return ManagementObject["MinimumWorkingSetSize"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["MinimumWorkingSetSize"] = value;
            }
        }

        public System.Nullable<ulong> PerJobUserTimeLimit {
            get {
                // A value boxed as uint would read as null here, since as does not widen it to
                // ulong.
                return ManagementObject["PerJobUserTimeLimit"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["PerJobUserTimeLimit"] = value;
            }
        }

        public System.Nullable<ulong> PerProcessUserTimeLimit {
            get {
                return ManagementObject["PerProcessUserTimeLimit"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["PerProcessUserTimeLimit"] = value;
            }
        }

        public System.Nullable<uint> PriorityClass {
            get {
                return ManagementObject["PriorityClass"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["PriorityClass"] = value;
            }
        }

        public System.Nullable<uint> ProcessMemoryLimit {
            get {
                return ManagementObject["ProcessMemoryLimit"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["ProcessMemoryLimit"] = value;
            }
        }

        public System.Nullable<uint> SchedulingClass {
            get {
                return ManagementObject["SchedulingClass"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["SchedulingClass"] = value;
            }
        }

        public string SettingID {
            get {
                return ManagementObject["SettingID"] as string;
            }
            set {
                ManagementObject["SettingID"] = value;
            }
        }

        /// <summary>
        /// The passed object is kept by reference; a null one makes every property throw on access.
        /// </summary>
        public Win32_NamedJobObjectLimitSetting(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a new list per call; with no match it is empty, and any connection or query
        /// failure surfaces as an exception instead.
        /// </summary>
        public static System.Collections.Generic.IList<Win32_NamedJobObjectLimitSetting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            
            var result = new System.Collections.Generic.List<Win32_NamedJobObjectLimitSetting>();
            
            // The default "." targets the local machine, giving \\.\root\cimv2.
            System.Management.ManagementScope mScope = new System.Management.ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
            // Connect runs before the query is built, so a computer name that cannot be reached
            // fails here.
            mScope.Connect();

            var queryString = "select * from Win32_NamedJobObjectLimitSetting";

            // A non-empty filter is appended after " where " unchanged; for example
            // ActiveProcessLimit > 0 limits the results to instances matching that condition.
            if(!string.IsNullOrEmpty(filter))
                queryString += " where " + filter;

            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(queryString);

            // The using disposes the searcher even if enumeration throws.
            using (System.Management.ManagementObjectSearcher mSearcher = new System.Management.ManagementObjectSearcher(mScope, objectQuery))
            {
                // With TimeSpan(hours, minutes, seconds), connectTimeout = 20 gives a 20-minute
                // limit on the search, not on Connect.
                mSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                // This using covers only the foreach below, so the collection is disposed as soon
                // as the loop ends, before the searcher.
                using (System.Management.ManagementObjectCollection mCollection = mSearcher.Get())
                    foreach(System.Management.ManagementObject obj in mCollection)
                    {
                        var instance = new Win32_NamedJobObjectLimitSetting(obj);

                        // Each wrapper holds its ManagementObject by reference, so the list
                        // outlives both using blocks.
                        result.Add(instance);
                    }
            }

            return result;
        }
    }
}

/*
 * Presents a CIM_Thread WMI instance as typed properties over a single ManagementObject, and finds
 * such instances on a local or remote machine through GetInstances. Each getter converts the raw
 * value looked up by name: strings and unsigned counters are unboxed directly, and InstallDate is
 * parsed from a DMTF date-time string. Its setter formats the value back into that string form.
 * The search disposes its searcher and result collection once every object has been wrapped, while
 * the wrappers keep the objects themselves.
 */
namespace MelvoTro.root.cimv2 {
    using System;
    
    
    public class CIM_Thread {

        /// <summary>
        /// This is the backing store for every property. Property edits change only this in-memory
        /// object, because nothing in this class calls Put to write them back to WMI.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public string Caption { // String
            get {
                return (ManagementObject["Caption"] as string);
            }
            set {
                ManagementObject["Caption"] = value;
            }
        }

        public string CreationClassName { // String
            get {
                return (ManagementObject["CreationClassName"] as string);
            }
            set {
                ManagementObject["CreationClassName"] = value;
            }
        }

        public string CSCreationClassName { // String
            get {
                return (ManagementObject["CSCreationClassName"] as string);
            }
            set {
                ManagementObject["CSCreationClassName"] = value;
            }
        }

        public string CSName { // String
            get {
                return (ManagementObject["CSName"] as string);
            }
            set {
                ManagementObject["CSName"] = value;
            }
        }

        public string Description { // String
            get {
                return (ManagementObject["Description"] as string);
            }
            set {
                ManagementObject["Description"] = value;
            }
        }

        /// <summary>
        /// ExecutionState is a coded UInt32 and is returned as the raw number, with no mapping to
        /// names.
        /// </summary>
        public System.Nullable<uint> ExecutionState { // UInt32
            get {
                return (ManagementObject["ExecutionState"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["ExecutionState"] = value;
            }
        }

        public string Handle { // String
            get {
                return (ManagementObject["Handle"] as string);
            }
            set {
                ManagementObject["Handle"] = value;
            }
        }

        public System.Nullable<System.DateTime> InstallDate { // DateTime
            get {
                // The null check comes first, so an absent InstallDate gives null instead of
                // reaching the parser.
                if ((ManagementObject["InstallDate"] != null)) {
                    return System.Management.ManagementDateTimeConverter.ToDateTime((ManagementObject["InstallDate"] as string));
                }
                else {
                    return null;
                }
            }
            set {
                // This setter mirrors the getter. A value is formatted as a DMTF date-time string,
                // and null clears the property rather than throwing on value.Value.
                ManagementObject["InstallDate"] = (value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null);
            }
        }

        public System.Nullable<ulong> KernelModeTime { // UInt64
            get {
                // KernelModeTime and UserModeTime arrive as boxed UInt64 counters. The as ulong?
                // cast gives null when the property is empty or boxed as another type.
                return (ManagementObject["KernelModeTime"] as System.Nullable<ulong>);
            }
            set {
                ManagementObject["KernelModeTime"] = value;
            }
        }

        public string Name { // String
            get {
                return (ManagementObject["Name"] as string);
            }
            set {
                ManagementObject["Name"] = value;
            }
        }

        public string OSCreationClassName { // String
            get {
                return (ManagementObject["OSCreationClassName"] as string);
            }
            set {
                ManagementObject["OSCreationClassName"] = value;
            }
        }

        public string OSName { // String
            get {
                return (ManagementObject["OSName"] as string);
            }
            set {
                ManagementObject["OSName"] = value;
            }
        }

        public System.Nullable<uint> Priority { // UInt32
            get {
                return (ManagementObject["Priority"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["Priority"] = value;
            }
        }

        public string ProcessCreationClassName { // String
            get {
                return (ManagementObject["ProcessCreationClassName"] as string);
            }
            set {
                ManagementObject["ProcessCreationClassName"] = value;
            }
        }

        public string ProcessHandle { // String
            get {
                return (ManagementObject["ProcessHandle"] as string);
            }
            set {
                ManagementObject["ProcessHandle"] = value;
            }
        }

        public string Status { // String
            get {
                return (ManagementObject["Status"] as string);
            }
            set {
                ManagementObject["Status"] = value;
            }
        }

        public System.Nullable<ulong> UserModeTime { // UInt64
            get {
                return (ManagementObject["UserModeTime"] as System.Nullable<ulong>);
            }
            set {
                ManagementObject["UserModeTime"] = value;
            }
        }

        /// <summary>
        /// Wraps an existing instance, such as one returned by GetInstances. The object is neither
        /// fetched again nor validated.
        /// </summary>
        public CIM_Thread(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }

        // Enumerates all the instances of the WMI class.
        public static System.Collections.Generic.IList<CIM_Thread> GetInstances(string computerName = @".", string filter = @"", int connectTimeout = 20) {
            System.Collections.Generic.List<CIM_Thread> retval = new System.Collections.Generic.List<CIM_Thread>();
            // Only the machine part of the path varies; the namespace is fixed at root\cimv2. For
            // example, "." gives \\.\root\cimv2.
            System.Management.ManagementScope mgmtScope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting here makes connection failures throw before the searcher exists.
            mgmtScope.Connect();
            // The filter is appended after " where " as raw WQL. For example, "ProcessHandle =
            // '4'" selects the threads of that process handle, and an empty filter selects all
            // threads.
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(("select * from CIM_Thread" 
                            + (string.IsNullOrEmpty(filter) == false ? " where " + filter : string.Empty))
            );
            // The outer using disposes the searcher, and the inner one disposes the result
            // collection, when the loop ends or throws. The ManagementObject references already
            // added to retval stay with their wrappers.
            using (System.Management.ManagementObjectSearcher oSearcher = new System.Management.ManagementObjectSearcher(mgmtScope, (System.Management.ObjectQuery)objectQuery)) {
            // connectTimeout lands in the minutes slot of TimeSpan, so a value of 5 gives a limit
            // of 00:05:00.
            oSearcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
            using (System.Management.ManagementObjectCollection coll = oSearcher.Get()) {
            foreach (System.Management.ManagementObject obj in coll) {
                retval.Add(new CIM_Thread(obj));
            }
            }
            }
            
            // A query with no matches returns an empty list, never null.
            return retval;
        }
    } // CIM_Thread
} // MelvoTro.root.cimv2

/*
 * Wraps one CIM_Job instance from the root\cimv2 WMI namespace and exposes each WMI property as a
 * typed C# property that reads from and writes to a held ManagementObject by property name. The
 * static GetInstances connects to a machine, runs a select query with an optional where clause,
 * and wraps every returned object. All state lives in that ManagementObject, so the wrapper caches
 * nothing and shows whatever the object holds at each access.
 */
namespace MelvoTro.root.cimv2 {
    using System;
    
    
    public class CIM_Job {

        /// <summary>
        /// This is the only state. Every property below indexes into this object by name, so it
        /// must be non-null before any property is used. Assigning a different object redirects all
        /// of them at once.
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

        public string Description { // String
            get {
                return (ManagementObject["Description"] as string);
            }
            set {
                ManagementObject["Description"] = value;
            }
        }

        /// <summary>
        /// ElapsedTime holds an interval, not a point in time, even though it is typed as a
        /// DateTime.
        /// </summary>
        public System.Nullable<System.DateTime> ElapsedTime { // Datetime
            get {
                // A missing or null property returns null here, so the converter is never handed a
                // null string.
                if ((ManagementObject["ElapsedTime"] != null)) {
                    // The DMTF interval string is parsed to a TimeSpan, and its tick count becomes
                    // a DateTime counted from year 1. For example, 1 hour 30 minutes reads back as
                    // 0001-01-01 01:30:00. Take the result's Ticks to recover the duration.
                    return new System.DateTime(System.Management.ManagementDateTimeConverter.ToTimeSpan((ManagementObject["ElapsedTime"] as string)).Ticks);
                }
                else {
                    return null;
                }
            }
            set {
                ManagementObject["ElapsedTime"] = value;
            }
        }

        public System.Nullable<System.DateTime> InstallDate { // DateTime
            get {
                if ((ManagementObject["InstallDate"] != null)) {
                    // InstallDate, StartTime, TimeSubmitted and UntilTime are stored as DMTF
                    // date-time strings of the form yyyymmddHHMMSS.mmmmmmsUUU, and the converter
                    // parses each one into a DateTime.
                    return System.Management.ManagementDateTimeConverter.ToDateTime((ManagementObject["InstallDate"] as string));
                }
                else {
                    return null;
                }
            }
            set {
                ManagementObject["InstallDate"] = value;
            }
        }

        public string JobStatus { // String
            get {
                return (ManagementObject["JobStatus"] as string);
            }
            set {
                ManagementObject["JobStatus"] = value;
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

        public string Notify { // String
            get {
                return (ManagementObject["Notify"] as string);
            }
            set {
                ManagementObject["Notify"] = value;
            }
        }

        public string Owner { // String
            get {
                return (ManagementObject["Owner"] as string);
            }
            set {
                ManagementObject["Owner"] = value;
            }
        }

        public System.Nullable<uint> Priority { // UInt32
            get {
                // The as cast to uint? returns the value for a stored UInt32 and null for an empty
                // property. A value boxed as any other numeric type also gives null rather than
                // throwing.
                return (ManagementObject["Priority"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["Priority"] = value;
            }
        }

        public System.Nullable<System.DateTime> StartTime { // DateTime
            get {
                if ((ManagementObject["StartTime"] != null)) {
                    return System.Management.ManagementDateTimeConverter.ToDateTime((ManagementObject["StartTime"] as string));
                }
                else {
                    return null;
                }
            }
            set {
                ManagementObject["StartTime"] = value;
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

        public System.Nullable<System.DateTime> TimeSubmitted { // DateTime
            get {
                if ((ManagementObject["TimeSubmitted"] != null)) {
                    return System.Management.ManagementDateTimeConverter.ToDateTime((ManagementObject["TimeSubmitted"] as string));
                }
                else {
                    return null;
                }
            }
            set {
                ManagementObject["TimeSubmitted"] = value;
            }
        }

        public System.Nullable<System.DateTime> UntilTime { // DateTime
            get {
                if ((ManagementObject["UntilTime"] != null)) {
                    return System.Management.ManagementDateTimeConverter.ToDateTime((ManagementObject["UntilTime"] as string));
                }
                else {
                    return null;
                }
            }
            set {
                ManagementObject["UntilTime"] = value;
            }
        }

        /// <summary>
        /// Only the reference is stored, with no null check, so a null obj fails later, on the
        /// first property access.
        /// </summary>
        public CIM_Job(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }

        // Enumerates all the instances of the WMI class.
        public static System.Collections.Generic.IList<CIM_Job> GetInstances(string computerName = @".", string filter = @"", int connectTimeout = 20) {
            System.Collections.Generic.List<CIM_Job> retval = new System.Collections.Generic.List<CIM_Job>();
            // With the default computerName "." the path is \\.\root\cimv2, which is the local
            // machine. A host name such as SRV01 gives \\SRV01\root\cimv2.
            System.Management.ManagementScope mgmtScope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting up front makes an unreachable host or a refused connection throw here,
            // before the query is built.
            mgmtScope.Connect();
            // A null or empty filter leaves the bare select. Otherwise the text is appended
            // verbatim after " where ", so it must be valid WQL; for example, "Priority > 5" gives
            // select * from CIM_Job where Priority > 5.
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(("select * from CIM_Job" 
                            + (string.IsNullOrEmpty(filter) == false ? " where " + filter : string.Empty))
            );
            System.Management.ManagementObjectSearcher oSearcher = new System.Management.ManagementObjectSearcher(mgmtScope, (System.Management.ObjectQuery)objectQuery);
            // The TimeSpan(hours, minutes, seconds) overload puts connectTimeout in the minutes
            // slot, so the default of 20 is a 20-minute limit, not 20 seconds.
            oSearcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
            System.Management.ManagementObjectCollection coll = oSearcher.Get();
            // Each result is wrapped and copied into a List, so callers get a counted result they
            // can enumerate again instead of the searcher's collection.
            foreach (System.Management.ManagementObject obj in coll) {
                retval.Add(new CIM_Job(obj));
            }
            
            return retval;
        }
    } // CIM_Job
} // MelvoTro.root.cimv2

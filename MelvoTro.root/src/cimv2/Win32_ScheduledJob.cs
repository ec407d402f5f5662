/*
 * Wraps a Win32_ScheduledJob WMI instance and adds the class's two WMI methods: the static Create
 * schedules a new job and returns its out-parameters, and the instance method Delete removes the
 * job this wrapper holds. Reads go through the held ManagementObject by property name, with DMTF
 * strings parsed to DateTime and UInt32 and boolean values unboxed as nullable. A job made by
 * Create can be found again with GetInstances and a filter on JobId, then removed by calling
 * Delete on that wrapper.
 */
namespace MelvoTro.root.cimv2 {
    using System;
    
    
    public class Win32_ScheduledJob {

        /// <summary>
        /// Delete and every property act on this object, so it must be an instance obtained from
        /// WMI with a path. One from GetInstances qualifies.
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

        public string Command { // String
            get {
                return (ManagementObject["Command"] as string);
            }
            set {
                ManagementObject["Command"] = value;
            }
        }

        public System.Nullable<uint> DaysOfMonth { // UInt32
            get {
                // DaysOfMonth and DaysOfWeek come back as raw UInt32 numbers; nothing here decodes
                // them.
                return (ManagementObject["DaysOfMonth"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["DaysOfMonth"] = value;
            }
        }

        public System.Nullable<uint> DaysOfWeek { // UInt32
            get {
                return (ManagementObject["DaysOfWeek"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["DaysOfWeek"] = value;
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

        public System.Nullable<System.DateTime> ElapsedTime { // Datetime
            get {
                // A null property returns null before any parsing is attempted.
                if ((ManagementObject["ElapsedTime"] != null)) {
                    // Unlike CIM_Job.ElapsedTime, this getter parses the value with ToDateTime as
                    // a DMTF date-time, not with ToTimeSpan.
                    return System.Management.ManagementDateTimeConverter.ToDateTime((ManagementObject["ElapsedTime"] as string));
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

        public System.Nullable<bool> InteractWithDesktop { // boolean
            get {
                // The as bool? cast gives true or false for a stored boolean and null when the
                // property is empty.
                return (ManagementObject["InteractWithDesktop"] as System.Nullable<bool>);
            }
            set {
                ManagementObject["InteractWithDesktop"] = value;
            }
        }

        public System.Nullable<uint> JobId { // UInt32
            get {
                // JobId is the number that Create also reports back through its return wrapper.
                return (ManagementObject["JobId"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["JobId"] = value;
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
                return (ManagementObject["Priority"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["Priority"] = value;
            }
        }

        public System.Nullable<bool> RunRepeatedly { // boolean
            get {
                return (ManagementObject["RunRepeatedly"] as System.Nullable<bool>);
            }
            set {
                ManagementObject["RunRepeatedly"] = value;
            }
        }

        public System.Nullable<System.DateTime> StartTime { // DateTime
            get {
                if ((ManagementObject["StartTime"] != null)) {
                    // StartTime, TimeSubmitted and UntilTime are all parsed from DMTF date-time
                    // strings when they are present.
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
        /// Stores the reference without checks or WMI calls.
        /// </summary>
        public Win32_ScheduledJob(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }

        // Enumerates all the instances of the WMI class.
        public static System.Collections.Generic.IList<Win32_ScheduledJob> GetInstances(string computerName = @".", string filter = @"", int connectTimeout = 20) {
            System.Collections.Generic.List<Win32_ScheduledJob> retval = new System.Collections.Generic.List<Win32_ScheduledJob>();
            // Uses the same machine-only path pattern as the other wrappers; "." gives
            // \\.\root\cimv2.
            System.Management.ManagementScope mgmtScope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // The connect call surfaces connection errors before the query runs.
            mgmtScope.Connect();
            // A filter such as "JobId = 3" gives select * from Win32_ScheduledJob where JobId = 3,
            // which finds the job that Create numbered 3.
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(("select * from Win32_ScheduledJob" 
                            + (string.IsNullOrEmpty(filter) == false ? " where " + filter : string.Empty))
            );
            System.Management.ManagementObjectSearcher oSearcher = new System.Management.ManagementObjectSearcher(mgmtScope, (System.Management.ObjectQuery)objectQuery);
            // connectTimeout sits in the minutes position of the TimeSpan, so the default is 20
            // minutes.
            oSearcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
            System.Management.ManagementObjectCollection coll = oSearcher.Get();
            foreach (System.Management.ManagementObject obj in coll) {
                retval.Add(new Win32_ScheduledJob(obj));
            }
            
            return retval;
        }
        
        // Method invocation methods.
        public static Win32_ScheduledJob_CreateReturnValue Create(string Command, System.Nullable<uint> DaysOfMonth, System.Nullable<uint> DaysOfWeek, System.Nullable<bool> InteractWithDesktop, System.Nullable<bool> RunRepeatedly, string StartTime, string computerName = @".") {
            // With computerName "." the path is \\.\:Win32_ScheduledJob, which names the class
            // with no namespace segment before the colon.
            System.Management.ManagementClass wmiClass = new System.Management.ManagementClass(@"\\" + computerName + @"\:Win32_ScheduledJob");
            // Gets the in-parameter object for Create; the assignments below fill its parameters
            // one by one by name.
            System.Management.ManagementBaseObject wmiMethodParameters = wmiClass.GetMethodParameters(@"Create");
            wmiMethodParameters["Command"] = Command;
            wmiMethodParameters["DaysOfMonth"] = DaysOfMonth;
            wmiMethodParameters["DaysOfWeek"] = DaysOfWeek;
            wmiMethodParameters["InteractWithDesktop"] = InteractWithDesktop;
            wmiMethodParameters["RunRepeatedly"] = RunRepeatedly;
            wmiMethodParameters["StartTime"] = StartTime;
            // InvokeMethod on the class returns the out-parameter object, and passing null options
            // uses the defaults. The wrapper lets callers read JobId and ReturnValue from it.
            return new Win32_ScheduledJob_CreateReturnValue(wmiClass.InvokeMethod(@"Create", wmiMethodParameters, null));
        }

        /// <summary>
        /// Runs the Delete method against the instance this wrapper holds, with no arguments. It
        /// returns the method's ReturnValue, or null when the out-parameters hold no UInt32 under
        /// that name.
        /// </summary>
        public System.Nullable<uint> Delete() {
            System.Management.ManagementBaseObject wmiMethodParameters = ManagementObject.GetMethodParameters(@"Delete");
            System.Management.ManagementBaseObject retval = ManagementObject.InvokeMethod(@"Delete", wmiMethodParameters, null);
            return (retval["ReturnValue"] as System.Nullable<uint>);
        }

        /// <summary>
        /// Gives a typed view over the out-parameters returned by Create. Its setters only change
        /// that local object.
        /// </summary>
        public class Win32_ScheduledJob_CreateReturnValue {

            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            public System.Nullable<uint> JobId {
                get {
                    // This is the number assigned to the new job, or null if Create did not return
                    // one.
                    return (ManagementBaseObject["JobId"] as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject["JobId"] = value;
                }
            }

            public System.Nullable<uint> ReturnValue {
                get {
                    // This is the status number from Create, returned raw; nothing here interprets
                    // it.
                    return (ManagementBaseObject["ReturnValue"] as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }

            /// <summary>
            /// Stores the out-parameter object that InvokeMethod returned.
            /// </summary>
            public Win32_ScheduledJob_CreateReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
    } // Win32_ScheduledJob
} // MelvoTro.root.cimv2

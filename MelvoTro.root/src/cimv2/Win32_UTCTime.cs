namespace MelvoTro.root.cimv2 {
    using System;
    using System.Collections;
    using System.Management;
    using System.Collections.Generic;
    using System.Globalization;
    
    /// <summary>
    /// Win32_UTCTime represents the system Coordinated Universal Time (UTC, U=Universal, TC=Time
    /// Coordinated) in various forms.
    /// </summary>
    public class Win32_UTCTime {
        
        public ManagementObject ManagementObject {
            get;
            set;
        }
        
        /// <summary>
        /// <br />
        /// Day represents the UTC calender date.
        /// </summary>
        public System.Nullable<uint> Day {
            get {
                return (ManagementObject["Day"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["Day"] = value;
            }
        }
        
        /// <summary>
        /// <br />DayOfWeek represents the numerical day of the week, where 1 represents Sunday and 7 represents
        /// Saturday.
        /// </summary>
        public System.Nullable<uint> DayOfWeek {
            get {
                return (ManagementObject["DayOfWeek"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["DayOfWeek"] = value;
            }
        }
        
        /// <summary>
        /// <br />Hour represents the UTC time in hours.
        /// </summary>
        public System.Nullable<uint> Hour {
            get {
                return (ManagementObject["Hour"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["Hour"] = value;
            }
        }
        
        /// <summary>
        /// <br />
        /// Milliseconds represents the UTC time of day in milliseconds.
        /// </summary>
        public System.Nullable<uint> Milliseconds {
            get {
                return (ManagementObject["Milliseconds"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["Milliseconds"] = value;
            }
        }
        
        /// <summary>
        /// <br />
        /// Minute represents the UTC time of day in minutes.
        /// </summary>
        public System.Nullable<uint> Minute {
            get {
                return (ManagementObject["Minute"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["Minute"] = value;
            }
        }
        
        /// <summary>
        /// <br />
        /// Month represents the current UTC calender month.
        /// </summary>
        public System.Nullable<uint> Month {
            get {
                return (ManagementObject["Month"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["Month"] = value;
            }
        }
        
        /// <summary>
        /// <br />Quarter represents the UTC calender quarter for the school year of the current date.Quarter As Standard
        /// School CalendarQuarter                                 Standard Calendar Months1                                 
        /// September, October, and November2                                  December, January, and February3                                  March,
        /// April, and May4                                  June, July, and August
        /// </summary>
        public System.Nullable<uint> Quarter {
            get {
                return (ManagementObject["Quarter"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["Quarter"] = value;
            }
        }
        
        /// <summary>
        /// <br />
        /// Second represents the UTC time of day in seconds.
        /// </summary>
        public System.Nullable<uint> Second {
            get {
                return (ManagementObject["Second"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["Second"] = value;
            }
        }
        
        /// <summary>
        /// <br />WeekInMonth represents the calender month for UTC in weeks for the current date, where day 1 contains less
        /// than 7 days, if day one is not a Sunday.Week in Month           Day1                                           >= 1 and
        /// = 7Week 2                                           >= 8 and = 14Week 3                                           >= 15 and =
        /// 21Week 4                                           >= 22 and = 28Week 5                                           >= 29 and =
        /// 31
        /// </summary>
        public System.Nullable<uint> WeekInMonth {
            get {
                return (ManagementObject["WeekInMonth"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["WeekInMonth"] = value;
            }
        }
        
        /// <summary>
        /// <br />
        /// Year represents the UTC numeric year for the current date calender.
        /// </summary>
        public System.Nullable<uint> Year {
            get {
                return (ManagementObject["Year"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["Year"] = value;
            }
        }
        
        public Win32_UTCTime(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Enumerates the instances.
        /// </summary>
        /// <param name="computerName">Name of the computer.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="connectTimeout">The connect timeout.</param>
        /// <returns>IList&lt;Win32_UTCTime&gt;.</returns>
        public static IList<Win32_UTCTime> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<Win32_UTCTime> results = new List<Win32_UTCTime>();
            ManagementScope scope = new ManagementScope(("\\\\" 
                            + (computerName + "\\root\\cimv2")));
            scope.Connect();
            string query = "select * from Win32_UTCTime";
            if ((string.IsNullOrEmpty(filter) == false)) {
                query = (query + (" where " + filter));
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery)) {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection collection = searcher.Get()) {
                    foreach (ManagementObject currentObject in collection) {
                        results.Add(new Win32_UTCTime(currentObject));
                    }
                }
            }
            return results;
        }
    }
}

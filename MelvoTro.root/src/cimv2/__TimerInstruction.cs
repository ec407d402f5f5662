namespace MelvoTro.root.cimv2 {
    using System;
    using System.Collections;
    using System.Management;
    using System.Collections.Generic;
    
    /// <summary>
    /// This is the parent (direct) of all timer instructions in CIMOM.This class cannot be directly
    /// instantiated by any party, however, its subclasses (direct descendents) can be used to create timer event
    /// instructions in the subscribed-to repository.
    /// </summary>
    public class __TimerInstruction {
        
        public ManagementObject ManagementObject {
            get;
            set;
        }
        
        /// <summary>
        /// <br />SkipIfPassed indicates how CIMOM should handle situations in which the timer expiration time is missed. 
        /// Missing a time can occur in many ways.For instance, CIMOM may not be running at the desired time because it may be
        /// stopped for maintenance.One way to control the firing of a timer event is if it is more than a minute past the
        /// occurence, skip it.TIMER INSTRUCTIONS:If SkipIfPassed is TRUE, the timer event is skipped when the event cannot be
        /// processed within a minute of its expected time.
        /// </summary>
        public System.Nullable<bool> SkipIfPassed {
            get {
                return (ManagementObject["SkipIfPassed"] as System.Nullable<bool>);
            }
            set {
                ManagementObject["SkipIfPassed"] = value;
            }
        }
        
        /// <summary>
        /// <br />
        /// Unique identifier for the timer.The management application or consumer must select a unique identifier when
        /// establishing the event.This identifier can be used later to reference the timer in a subscription or to look up
        /// register timers.
        /// </summary>
        public string TimerId {
            get {
                return (ManagementObject["TimerId"] as string);
            }
            set {
                ManagementObject["TimerId"] = value;
            }
        }
        
        public __TimerInstruction(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Enumerates the instances.
        /// </summary>
        /// <param name="computerName">Name of the computer.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="connectTimeout">The connect timeout.</param>
        /// <returns>IList&lt;__TimerInstruction&gt;.</returns>
        public static IList<__TimerInstruction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<__TimerInstruction> results = new List<__TimerInstruction>();
            ManagementScope scope = new ManagementScope(("\\\\" 
                            + (computerName + "\\root\\cimv2")));
            scope.Connect();
            string query = "select * from __TimerInstruction";
            if ((string.IsNullOrEmpty(filter) == false)) {
                query = (query + (" where " + filter));
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery)) {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection collection = searcher.Get()) {
                    foreach (ManagementObject currentObject in collection) {
                        results.Add(new __TimerInstruction(currentObject));
                    }
                }
            }
            return results;
        }
    }
}

namespace MelvoTro.root.cimv2 {
    using System;
    using System.Collections;
    using System.Management;
    using System.Collections.Generic;
    
    /// <summary>
    /// This class is the direct parent of all interval timer instructions in CIMOM.An instance of an interval
    /// timer instruction is generated on the back of a scheduler thread and when it encounters an instance of this class
    /// and the time for the entity (represented as the IntervalBetweenEvents property of this class) expires then a
    /// trigger is generated to signal a consumer.The instances of this class can be used to address the need for an event
    /// (on behalf of the consumer) to have a higher resolution than the 1 second resolution imposed upon general
    /// tasks.__TimerInstruction instances (direct or indirect) with an IntervalBetweenEvents of 0 will not be
    /// processed.
    /// </summary>
    public class __IntervalTimerInstruction {
        
        public ManagementObject ManagementObject {
            get;
            set;
        }
        
        /// <summary>
        /// <br />
        /// IntervalBetweenEvents represents the timer period of a __IntervalTimerInstruction and indicates the time (in
        /// milliseconds) between two consecutive firings of the timer event.An instance of this class should be considered to
        /// be destroyed when the corresponding firing periodic events are destroyed.
        /// </summary>
        public System.Nullable<uint> IntervalBetweenEvents {
            get {
                return (ManagementObject["IntervalBetweenEvents"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["IntervalBetweenEvents"] = value;
            }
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
        
        public __IntervalTimerInstruction(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Enumerates the instances.
        /// </summary>
        /// <param name="computerName">Name of the computer.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="connectTimeout">The connect timeout.</param>
        /// <returns>IList&lt;__IntervalTimerInstruction&gt;.</returns>
        public static IList<__IntervalTimerInstruction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<__IntervalTimerInstruction> results = new List<__IntervalTimerInstruction>();
            ManagementScope scope = new ManagementScope(("\\\\" 
                            + (computerName + "\\root\\cimv2")));
            scope.Connect();
            string query = "select * from __IntervalTimerInstruction";
            if ((string.IsNullOrEmpty(filter) == false)) {
                query = (query + (" where " + filter));
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject currentObject in searcher.Get()) {
                results.Add(new __IntervalTimerInstruction(currentObject));
            }
            return results;
        }
    }
}

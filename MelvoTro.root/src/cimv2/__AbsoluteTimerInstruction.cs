namespace MelvoTro.root.cimv2 {
    using System;
    using System.Collections;
    using System.Management;
    using System.Collections.Generic;
    
    /// <summary>
    /// This class is the direct parent of all absolute-interval timer instructions in CIMOM.An instance of an
    /// absolute-interval timer instruction is generated on the the back of a scheduler thread and when it encounters an
    /// instance of this class and the time for the absolute timer (represented as the EventTime property of this class)
    /// expires then a trigger is generated to signal a consumer.The instances of this class can be used to address the
    /// need for an event (on behalf of the consumer) at a certain well-known time ( Like generating a system shutdown
    /// event at 12:00:10 P.M. (well in advance).__TimerInstruction instances (direct or indirect) with an
    /// IntervalBetweenEvents of 0 will not be processed.
    /// </summary>
    public class __AbsoluteTimerInstruction {
        
        public ManagementObject ManagementObject {
            get;
            set;
        }
        
        /// <summary>
        /// <br />
        /// EventDateTime identifies the absolute time (local time) at which this event should fire.Every instance of a class
        /// derived from this one must have a unique time represented in this value.
        /// </summary>
        public System.Nullable<System.DateTime> EventDateTime {
            get {
                if ((ManagementObject["EventDateTime"] != null)) {
                    return ManagementDateTimeConverter.ToDateTime((ManagementObject["EventDateTime"] as string));
                }
                else {
                    return null;
                }
            }
            set {
                ManagementObject["EventDateTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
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
        
        public __AbsoluteTimerInstruction(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Enumerates the instances.
        /// </summary>
        /// <param name="computerName">Name of the computer.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="connectTimeout">The connect timeout.</param>
        /// <returns>IList&lt;__AbsoluteTimerInstruction&gt;.</returns>
        public static IList<__AbsoluteTimerInstruction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<__AbsoluteTimerInstruction> results = new List<__AbsoluteTimerInstruction>();
            ManagementScope scope = new ManagementScope(("\\\\" 
                            + (computerName + "\\root\\cimv2")));
            scope.Connect();
            string query = "select * from __AbsoluteTimerInstruction";
            if ((string.IsNullOrEmpty(filter) == false)) {
                query = (query + (" where " + filter));
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject currentObject in searcher.Get()) {
                results.Add(new __AbsoluteTimerInstruction(currentObject));
            }
            return results;
        }
    }
}

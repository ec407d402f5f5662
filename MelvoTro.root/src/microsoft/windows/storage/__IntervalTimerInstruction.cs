/*
 * Wraps a WMI __IntervalTimerInstruction object from the Storage namespace. Its interval, skip
 * flag and timer ID become typed properties that read and write the wrapped ManagementObject, with
 * no local caching. GetInstances queries a computer for the class and wraps each returned object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    /// <summary>
    /// Generates `__TimerEvent` events with a specified timer ID at specified intervals
    /// </summary>
    public class __IntervalTimerInstruction
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Interval between event deliveries
        /// </summary>
        public System.Nullable<uint> IntervalBetweenEvents
        {
            get
            {
                // The as-cast gives null both when the interval is unset and when WMI holds it as
                // a type other than a 32-bit unsigned integer. No unit conversion is applied.
                return this.ManagementObject["IntervalBetweenEvents"] as System.Nullable<uint>; 
            }
            set
            {
                this.ManagementObject["IntervalBetweenEvents"] = value;
            }
        }

        /// <summary>
        /// Specifies whether to skip timer events that should have fired while the system was unavailable.
        /// </summary>
        public System.Nullable<bool> SkipIfPassed
        {
            get
            {
                // Null means the property is unset or not a boolean, so callers must handle three
                // states.
                return this.ManagementObject["SkipIfPassed"] as System.Nullable<bool>; 
            }
            set
            {
                this.ManagementObject["SkipIfPassed"] = value;
            }
        }

        /// <summary>
        /// Internal Timer ID of the `__TimerInstruction` instance.
        /// </summary>
        public string TimerId
        {
            get
            {
                return this.ManagementObject["TimerId"] as string; 
            }
            set
            {
                this.ManagementObject["TimerId"] = value;
            }
        }

        public __IntervalTimerInstruction(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Static methods

        /// <summary>
        /// Connects before building the query, so an unreachable computer or namespace throws from
        /// Connect before any query is made.
        /// </summary>
        public static IList<__IntervalTimerInstruction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retCollection = new List<__IntervalTimerInstruction>();
             ManagementScope scope =  new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage"); 
                scope.Connect();

                string pathText = "select * from __IntervalTimerInstruction";
                if (!string.IsNullOrEmpty(filter))
                {
                    // Example: the filter "IntervalBetweenEvents > 1000" yields select * from
                    // __IntervalTimerInstruction where IntervalBetweenEvents > 1000.
                    pathText = pathText + " where " + filter;
                }
                
                ObjectQuery options = new ObjectQuery(pathText);
                
                var searcher = new ManagementObjectSearcher(scope, options);
                // The timeout is set after Connect, so it bounds only the query. A value of 20
                // becomes 20 minutes.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                // Each result is wrapped in enumeration order. No results gives an empty list,
                // never null.
                foreach (System.Management.ManagementObject obj in searcher.Get())
                    retCollection.Add(new __IntervalTimerInstruction(obj));

                return retCollection;
        }

        #endregion
    }
}

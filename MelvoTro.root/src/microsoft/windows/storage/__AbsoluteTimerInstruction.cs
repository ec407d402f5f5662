/*
 * Wraps one WMI __AbsoluteTimerInstruction object from the Root\Microsoft\Windows\Storage
 * namespace and exposes its properties as typed members. Each property reads and writes straight
 * through the wrapped ManagementObject, so this class keeps no copy of any value. GetInstances is
 * the entry point: it queries a computer for the class and wraps each returned object with the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    /// <summary>
    /// Generates `__TimerEvent` events with a specified timer ID at a specific time, supplied by the caller
    /// </summary>
    public class __AbsoluteTimerInstruction
    {
        /// <summary>
        /// Every property reads and writes through this object. It is not checked for null, so a
        /// null here makes each property access throw.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Time of the timer event
        /// </summary>
        public System.Nullable<DateTime> EventDateTime
        {
            get
            {
                // An unset value returns null and is never passed to the converter. A set value is
                // a DMTF datetime string, which is converted to a DateTime.
                if (this.ManagementObject["EventDateTime"] != null)
                {
                    return System.Management.ManagementDateTimeConverter.ToDateTime(this.ManagementObject["EventDateTime"] as string);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // The setter converts back to a DMTF string. Assigning null writes null to the WMI
                // property.
                this.ManagementObject["EventDateTime"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }

        /// <summary>
        /// Specifies whether to skip timer events that should have fired while the system was unavailable
        /// </summary>
        public System.Nullable<bool> SkipIfPassed
        {
            get
            {
                // The as-cast yields null when the property is unset or holds something other than
                // a boolean.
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

        public __AbsoluteTimerInstruction(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Static methods

        /// <summary>
        /// Builds a WQL query for the class, runs it against the computer's Storage namespace and
        /// wraps each result. Nothing here catches, so a failed connection or query throws to the
        /// caller. Example: computerName "." and filter "TimerId = 'T1'" give the scope
        /// \\.\Root\Microsoft\Windows\Storage and the query select * from
        /// __AbsoluteTimerInstruction where TimerId = 'T1'.
        /// </summary>
        public static IList<__AbsoluteTimerInstruction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retCollection = new List<__AbsoluteTimerInstruction>();
             ManagementScope scope =  new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage"); 
                scope.Connect();

                string pathText = "select * from __AbsoluteTimerInstruction";
                if (!string.IsNullOrEmpty(filter))
                {
                    // The filter is appended verbatim, so it must be a valid WQL condition. An
                    // empty or null filter adds no where clause.
                    pathText = pathText + " where " + filter;
                }
                
                ObjectQuery options = new ObjectQuery(pathText);
                
                using (var searcher = new ManagementObjectSearcher(scope, options))
                {
                    // The TimeSpan arguments are hours, minutes and seconds, so the default 20
                    // means 20 minutes. It governs only the query, because Connect above already
                    // ran with default options.
                    searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                    // The searcher and the result collection are both disposed once every object
                    // has been wrapped.
                    using (var results = searcher.Get())
                    {
                        foreach (System.Management.ManagementObject obj in results)
                            retCollection.Add(new __AbsoluteTimerInstruction(obj));
                    }
                }

                return retCollection;
        }

        #endregion
    }
}

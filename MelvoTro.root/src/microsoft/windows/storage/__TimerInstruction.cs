/*
 * Wraps a WMI __TimerInstruction object from the Storage namespace. Its skip flag and timer ID
 * become typed properties that read and write the wrapped ManagementObject. GetInstances connects
 * to a computer, selects instances with an optional WQL condition and wraps each.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    /// <summary>
    /// Generates `__TimerEvent` events according to specific rules
    /// </summary>
    public class __TimerInstruction
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Specifies whether to skip timer events that should have fired while the system was unavailable
        /// </summary>
        public System.Nullable<bool> SkipIfPassed
        {
            get
            {
                // Null when the flag is unset or is held as something other than a boolean.
                return this.ManagementObject["SkipIfPassed"] as System.Nullable<bool>; 
            }
            set
            {
                this.ManagementObject["SkipIfPassed"] = value;
            }
        }

        /// <summary>
        /// Internal Timer ID of the `__TimerInstruction` instance
        /// </summary>
        public string TimerId
        {
            get
            {
                // Read with an as-cast, so a non-string value appears as null instead of throwing.
                return this.ManagementObject["TimerId"] as string; 
            }
            set
            {
                this.ManagementObject["TimerId"] = value;
            }
        }

        public __TimerInstruction(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Static methods

        /// <summary>
        /// Exceptions from Connect or the query propagate. A query with no matches returns an empty
        /// list.
        /// </summary>
        public static IList<__TimerInstruction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retCollection = new List<__TimerInstruction>();
             ManagementScope scope =  new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage"); 
                scope.Connect();

                string pathText = "select * from __TimerInstruction";
                if (!string.IsNullOrEmpty(filter))
                {
                    // The filter is appended verbatim. For example, "SkipIfPassed = TRUE" becomes
                    // select * from __TimerInstruction where SkipIfPassed = TRUE.
                    pathText = pathText + " where " + filter;
                }
                
                ObjectQuery options = new ObjectQuery(pathText);
                
                using (var searcher = new ManagementObjectSearcher(scope, options))
                {
                    // The value fills the minutes slot of the TimeSpan, so the default is a
                    // 20-minute query timeout.
                    searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                    using (var results = searcher.Get())
                    {
                        // Enumeration happens inside both using blocks, so the list is filled
                        // before the searcher and the collection are disposed.
                        foreach (System.Management.ManagementObject obj in results)
                            retCollection.Add(new __TimerInstruction(obj));
                    }
                }

                return retCollection;
        }

        #endregion
    }
}

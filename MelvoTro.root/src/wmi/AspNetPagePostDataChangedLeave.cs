/*
 * Retrieves AspNetPagePostDataChangedLeave instances from Root\WMI and exposes four of their
 * properties: ConnID, ContextId, Flags and Level. Getters and setters go straight through the
 * wrapped ManagementObject, so a wrapper holds no state of its own beyond that reference.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
    public class AspNetPagePostDataChangedLeave {

        public ManagementObject ManagementObject
        {
            get;
            set;
        }


        /// <summary>
        /// as Nullable&lt;UInt64&gt; succeeds only on a boxed UInt64; a null value, or one boxed as
        /// another integer type such as UInt32, comes back as null.
        /// </summary>
        public Nullable<UInt64> ConnID {
            get {
                return ManagementObject["ConnID"] as Nullable<UInt64>;
            }
            set {
                ManagementObject["ConnID"] = value;
            }
        }

        /// <summary>
        /// Returned untyped, with no cast or conversion, so callers see whatever value WMI
        /// supplied, including null.
        /// </summary>
        public object ContextId {
            get {
                return ManagementObject["ContextId"];
            }
            set {
                ManagementObject["ContextId"] = value;
            }
        }

        /// <summary>
        /// Follows the same null-on-mismatch rule as ConnID, here for a boxed UInt32.
        /// </summary>
        public Nullable<UInt32> Flags {
            get {
                return ManagementObject["Flags"] as Nullable<UInt32>;
            }
            set {
                ManagementObject["Flags"] = value;
            }
        }

        public Nullable<UInt32> Level {
            get {
                return ManagementObject["Level"] as Nullable<UInt32>;
            }
            set {
                ManagementObject["Level"] = value;
            }
        }

        public AspNetPagePostDataChangedLeave(ManagementObject obj){ 
            ManagementObject = obj;
        }

        public static IList<AspNetPagePostDataChangedLeave> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            List<AspNetPagePostDataChangedLeave> result = new List<AspNetPagePostDataChangedLeave>();
            ManagementScope oManagementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            oManagementScope.Connect();

            ObjectQuery oObjectQuery = new ObjectQuery("select * from AspNetPagePostDataChangedLeave" + (String.IsNullOrEmpty(filter) ? "" : " where " + filter));
            // The query timeout is connectTimeout minutes, so the default 20 becomes TimeSpan(0,
            // 20, 0).
            ManagementObjectSearcher oObjectSearcher = new ManagementObjectSearcher(oManagementScope, oObjectQuery); oObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // When there are no instances the loop never runs and an empty list is returned.
            foreach (ManagementObject oItem in oObjectSearcher.Get()) { 
                result.Add(new AspNetPagePostDataChangedLeave(oItem));
            }
            return result;
        }
    }
}

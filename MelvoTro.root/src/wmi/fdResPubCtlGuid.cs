/*
 * Fetches fdResPubCtlGuid instances from Root\WMI and exposes their Flags property as a nullable
 * UInt32. GetInstances connects, runs the query and wraps each result, disposing the searcher and
 * result collection when done.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
    public class fdResPubCtlGuid {

        public ManagementObject ManagementObject
        {
            get;
            set;
        }


        /// <summary>
        /// as Nullable&lt;UInt32&gt; gives null for a null or non-UInt32 value; writes change only
        /// the in-memory object, since nothing here calls Put.
        /// </summary>
        public Nullable<UInt32> Flags {
            get {
                return ManagementObject["Flags"] as Nullable<UInt32>;
            }
            set {
                ManagementObject["Flags"] = value;
            }
        }

        public fdResPubCtlGuid(ManagementObject obj){ 
            ManagementObject = obj;
        }

        public static IList<fdResPubCtlGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            List<fdResPubCtlGuid> result = new List<fdResPubCtlGuid>();
            ManagementScope oManagementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            oManagementScope.Connect();

            ObjectQuery oObjectQuery = new ObjectQuery("select * from fdResPubCtlGuid" + (String.IsNullOrEmpty(filter) ? "" : " where " + filter));
            using (ManagementObjectSearcher oObjectSearcher = new ManagementObjectSearcher(oManagementScope, oObjectQuery)) {
                // The timeout value is in minutes, so 20 becomes TimeSpan(0, 20, 0).
                oObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // Both using blocks dispose their objects on exit, including when wrapping an item
                // throws.
                using (ManagementObjectCollection oCollection = oObjectSearcher.Get()) {
                    foreach (ManagementObject oItem in oCollection) { 
                        result.Add(new fdResPubCtlGuid(oItem));
                    }
                }
            }
            return result;
        }
    }
}

/*
 * Returns FDCtlGuid instances from the Root\WMI namespace of a chosen machine as wrappers with a
 * typed Flags property. The wrapper keeps only the ManagementObject and forwards each property
 * access to it.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
    public class FDCtlGuid {

        public ManagementObject ManagementObject
        {
            get;
            set;
        }


        /// <summary>
        /// as Nullable&lt;UInt32&gt; unboxes a UInt32 value and returns null for a null or
        /// differently typed value instead of throwing.
        /// </summary>
        public Nullable<UInt32> Flags {
            get {
                return ManagementObject["Flags"] as Nullable<UInt32>;
            }
            set {
                ManagementObject["Flags"] = value;
            }
        }

        public FDCtlGuid(ManagementObject obj){ 
            ManagementObject = obj;
        }

        public static IList<FDCtlGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            List<FDCtlGuid> result = new List<FDCtlGuid>();
            ManagementScope oManagementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            oManagementScope.Connect();

            // With a null or empty filter every FDCtlGuid instance is selected; otherwise the
            // filter follows " where " verbatim.
            ObjectQuery oObjectQuery = new ObjectQuery("select * from FDCtlGuid" + (String.IsNullOrEmpty(filter) ? "" : " where " + filter));
            ManagementObjectSearcher oObjectSearcher = new ManagementObjectSearcher(oManagementScope, oObjectQuery); oObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject oItem in oObjectSearcher.Get()) { 
                result.Add(new FDCtlGuid(oItem));
            }
            return result;
        }
    }
}

/*
 * Fetches MsftDiscFormat2Erase instances under Root\WMI and exposes their Flags and Level
 * properties as nullable UInt32 values. GetInstances handles the connection, query and wrapping,
 * and each property then reads or writes the wrapped ManagementObject directly.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
    public class MsftDiscFormat2Erase {

        public ManagementObject ManagementObject
        {
            get;
            set;
        }


        /// <summary>
        /// Yields null when the value is null or is boxed as a type other than UInt32.
        /// </summary>
        public Nullable<UInt32> Flags {
            get {
                return ManagementObject["Flags"] as Nullable<UInt32>;
            }
            set {
                ManagementObject["Flags"] = value;
            }
        }

        /// <summary>
        /// Follows the same rule as Flags, and assigning null stores null on the local object.
        /// </summary>
        public Nullable<UInt32> Level {
            get {
                return ManagementObject["Level"] as Nullable<UInt32>;
            }
            set {
                ManagementObject["Level"] = value;
            }
        }

        public MsftDiscFormat2Erase(ManagementObject obj){ 
            ManagementObject = obj;
        }

        public static IList<MsftDiscFormat2Erase> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            List<MsftDiscFormat2Erase> result = new List<MsftDiscFormat2Erase>();
            ManagementScope oManagementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            oManagementScope.Connect();

            ObjectQuery oObjectQuery = new ObjectQuery("select * from MsftDiscFormat2Erase" + (String.IsNullOrEmpty(filter) ? "" : " where " + filter));
            // connectTimeout counts minutes, so the default sets a twenty-minute query timeout.
            ManagementObjectSearcher oObjectSearcher = new ManagementObjectSearcher(oManagementScope, oObjectQuery); oObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject oItem in oObjectSearcher.Get()) { 
                result.Add(new MsftDiscFormat2Erase(oItem));
            }
            return result;
        }
    }
}

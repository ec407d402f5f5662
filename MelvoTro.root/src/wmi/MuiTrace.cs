/*
 * Wraps instances of the WMI class MuiTrace from Root\WMI, one wrapper per instance the query
 * returns. No properties are typed, and the ManagementObject is exposed directly.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
    public class MuiTrace {

        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        public MuiTrace(ManagementObject obj){ 
            ManagementObject = obj;
        }

        public static IList<MuiTrace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            List<MuiTrace> result = new List<MuiTrace>();
            // computerName "." selects the local machine, and another name forms \\name\Root\WMI.
            ManagementScope oManagementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            oManagementScope.Connect();

            ObjectQuery oObjectQuery = new ObjectQuery("select * from MuiTrace" + (String.IsNullOrEmpty(filter) ? "" : " where " + filter));
            ManagementObjectSearcher oObjectSearcher = new ManagementObjectSearcher(oManagementScope, oObjectQuery); oObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // An empty result set leaves the list empty rather than null.
            foreach (ManagementObject oItem in oObjectSearcher.Get()) { 
                result.Add(new MuiTrace(oItem));
            }
            return result;
        }
    }
}

/*
 * Wraps instances of the WMI class ACPITrace from the Root\WMI namespace of a local or remote
 * machine. GetInstances connects, runs one select query and wraps each result, and callers read
 * values through the exposed ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
    public class ACPITrace {

        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        public ACPITrace(ManagementObject obj){ 
            ManagementObject = obj;
        }

        public static IList<ACPITrace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            List<ACPITrace> result = new List<ACPITrace>();
            // With the default computerName "." the path is \\.\Root\WMI, which is the local
            // machine.
            ManagementScope oManagementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            oManagementScope.Connect();

            ObjectQuery oObjectQuery = new ObjectQuery("select * from ACPITrace" + (String.IsNullOrEmpty(filter) ? "" : " where " + filter));
            // TimeSpan(0, connectTimeout, 0) takes the value as minutes, so the default 20 allows
            // twenty minutes for the query.
            using (ManagementObjectSearcher oObjectSearcher = new ManagementObjectSearcher(oManagementScope, oObjectQuery)) { oObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection oCollection = oObjectSearcher.Get())
                foreach (ManagementObject oItem in oCollection) { 
                    result.Add(new ACPITrace(oItem));
                }
            }
            return result;
        }
    }
}

/*
 * Lists MuiTraceData instances under Root\WMI on a local or remote machine and wraps each returned
 * ManagementObject. Callers read values through that object, since this class declares no typed
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
    public class MuiTraceData {

        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        public MuiTraceData(ManagementObject obj){ 
            ManagementObject = obj;
        }

        public static IList<MuiTraceData> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            List<MuiTraceData> result = new List<MuiTraceData>();
            ManagementScope oManagementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect throws when it fails to reach the machine or namespace, before the query is
            // built.
            oManagementScope.Connect();

            ObjectQuery oObjectQuery = new ObjectQuery("select * from MuiTraceData" + (String.IsNullOrEmpty(filter) ? "" : " where " + filter));
            // TimeSpan(0, connectTimeout, 0) reads minutes, so 20 gives the query twenty minutes.
            ManagementObjectSearcher oObjectSearcher = new ManagementObjectSearcher(oManagementScope, oObjectQuery); oObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject oItem in oObjectSearcher.Get()) { 
                result.Add(new MuiTraceData(oItem));
            }
            return result;
        }
    }
}

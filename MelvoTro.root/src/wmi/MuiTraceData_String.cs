/*
 * Queries MuiTraceData_String instances in Root\WMI and exposes their MuiLoadString property as a
 * string. Each wrapper forwards reads and writes to the ManagementObject stored by its
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
    public class MuiTraceData_String {

        public ManagementObject ManagementObject
        {
            get;
            set;
        }


        /// <summary>
        /// The as cast returns null for a null or non-string value; assignment only updates the
        /// in-memory object, since no Put is made here.
        /// </summary>
        public string MuiLoadString {
            get {
                return ManagementObject["MuiLoadString"] as string;
            }
            set {
                ManagementObject["MuiLoadString"] = value;
            }
        }

        public MuiTraceData_String(ManagementObject obj){ 
            ManagementObject = obj;
        }

        public static IList<MuiTraceData_String> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            List<MuiTraceData_String> result = new List<MuiTraceData_String>();
            ManagementScope oManagementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            oManagementScope.Connect();

            // A filter such as "MuiLoadString = 'x'" is appended as " where MuiLoadString = 'x'",
            // while a null or empty filter adds nothing.
            ObjectQuery oObjectQuery = new ObjectQuery("select * from MuiTraceData_String" + (String.IsNullOrEmpty(filter) ? "" : " where " + filter));
            ManagementObjectSearcher oObjectSearcher = new ManagementObjectSearcher(oManagementScope, oObjectQuery); oObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject oItem in oObjectSearcher.Get()) { 
                result.Add(new MuiTraceData_String(oItem));
            }
            return result;
        }
    }
}

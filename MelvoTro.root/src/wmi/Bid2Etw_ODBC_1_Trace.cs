/*
 * Looks up Bid2Etw_ODBC_1_Trace instances under Root\WMI and returns them as wrappers, in the
 * order the query yields them. The class adds no properties and holds the ManagementObject alone.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
    public class Bid2Etw_ODBC_1_Trace {

        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        public Bid2Etw_ODBC_1_Trace(ManagementObject obj){ 
            ManagementObject = obj;
        }

        public static IList<Bid2Etw_ODBC_1_Trace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            List<Bid2Etw_ODBC_1_Trace> result = new List<Bid2Etw_ODBC_1_Trace>();
            ManagementScope oManagementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            oManagementScope.Connect();

            // When the filter is not null or empty, its text is placed after " where " with no
            // change or checking.
            ObjectQuery oObjectQuery = new ObjectQuery("select * from Bid2Etw_ODBC_1_Trace" + (String.IsNullOrEmpty(filter) ? "" : " where " + filter));
            ManagementObjectSearcher oObjectSearcher = new ManagementObjectSearcher(oManagementScope, oObjectQuery); oObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Each instance found is wrapped once, so the list length equals the number of
            // instances returned.
            foreach (ManagementObject oItem in oObjectSearcher.Get()) { 
                result.Add(new Bid2Etw_ODBC_1_Trace(oItem));
            }
            return result;
        }
    }
}

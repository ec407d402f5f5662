/*
 * Queries the WMI class AMLIEvalData1 under Root\WMI and returns each instance wrapped in this
 * class. The wrapper has no typed properties, so values are read through ManagementObject, which
 * the constructor stores as given.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
    public class AMLIEvalData1 {

        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        public AMLIEvalData1(ManagementObject obj){ 
            ManagementObject = obj;
        }

        public static IList<AMLIEvalData1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            List<AMLIEvalData1> result = new List<AMLIEvalData1>();
            ManagementScope oManagementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect throws if the machine or namespace can't be reached, so no query is
            // attempted in that case.
            oManagementScope.Connect();

            // A null or empty filter leaves the query as select * from AMLIEvalData1, while "X =
            // 1" would append " where X = 1" verbatim.
            ObjectQuery oObjectQuery = new ObjectQuery("select * from AMLIEvalData1" + (String.IsNullOrEmpty(filter) ? "" : " where " + filter));
            using (ManagementObjectSearcher oObjectSearcher = new ManagementObjectSearcher(oManagementScope, oObjectQuery)) { oObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection oCollection = oObjectSearcher.Get()) {
                    foreach (ManagementObject oItem in oCollection) { 
                        result.Add(new AMLIEvalData1(oItem));
                    }
                }
            }
            return result;
        }
    }
}

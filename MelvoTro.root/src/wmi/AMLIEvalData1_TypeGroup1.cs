/*
 * Fetches AMLIEvalData1_TypeGroup1 instances from Root\WMI and exposes their DataString property
 * as a string. GetInstances does the connect, query and wrapping, and each wrapper reads and
 * writes straight through the stored ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
    public class AMLIEvalData1_TypeGroup1 {

        public ManagementObject ManagementObject
        {
            get;
            set;
        }


        /// <summary>
        /// The as cast yields null for a null or non-string value instead of throwing; the setter
        /// changes only this in-memory object, because nothing here calls Put.
        /// </summary>
        public string DataString {
            get {
                return ManagementObject["DataString"] as string;
            }
            set {
                ManagementObject["DataString"] = value;
            }
        }

        /// <summary>
        /// obj must not be null, since every DataString access dereferences it.
        /// </summary>
        public AMLIEvalData1_TypeGroup1(ManagementObject obj){ 
            ManagementObject = obj;
        }

        public static IList<AMLIEvalData1_TypeGroup1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            List<AMLIEvalData1_TypeGroup1> result = new List<AMLIEvalData1_TypeGroup1>();
            ManagementScope oManagementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            oManagementScope.Connect();

            ObjectQuery oObjectQuery = new ObjectQuery("select * from AMLIEvalData1_TypeGroup1" + (String.IsNullOrEmpty(filter) ? "" : " where " + filter));
            // The searcher and the collection below are disposed when their using blocks end,
            // including when wrapping throws.
            using (ManagementObjectSearcher oObjectSearcher = new ManagementObjectSearcher(oManagementScope, oObjectQuery)) { oObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection oCollection = oObjectSearcher.Get()) {
                    foreach (ManagementObject oItem in oCollection) { 
                        result.Add(new AMLIEvalData1_TypeGroup1(oItem));
                    }
                }
            }
            return result;
        }
    }
}

/*
 * Wraps Bid2Etw_ODBC_1_Trace_TextA instances from Root\WMI, typing ModID as a nullable UInt32 and
 * leaving msgStr as object. GetInstances creates the wrappers, and the properties then read and
 * write through the stored ManagementObject, which must be non-null.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
    public class Bid2Etw_ODBC_1_Trace_TextA {

        public ManagementObject ManagementObject
        {
            get;
            set;
        }

        /// <summary>
        /// A value boxed as UInt32 comes back as that number, while null or any other boxed type
        /// comes back as null.
        /// </summary>
        public Nullable<UInt32> ModID {
            get {
                return ManagementObject["ModID"] as Nullable<UInt32>;
            }
            set {
                ManagementObject["ModID"] = value;
            }
        }

        /// <summary>
        /// This is an untyped pass-through, and the setter stores the value on the local object
        /// only.
        /// </summary>
        public object msgStr {
            get {
                return ManagementObject["msgStr"];
            }
            set {
                ManagementObject["msgStr"] = value;
            }
        }

        public Bid2Etw_ODBC_1_Trace_TextA(ManagementObject obj){ 
            ManagementObject = obj;
        }

        public static IList<Bid2Etw_ODBC_1_Trace_TextA> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            List<Bid2Etw_ODBC_1_Trace_TextA> result = new List<Bid2Etw_ODBC_1_Trace_TextA>();
            ManagementScope oManagementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            oManagementScope.Connect();

            ObjectQuery oObjectQuery = new ObjectQuery("select * from Bid2Etw_ODBC_1_Trace_TextA" + (String.IsNullOrEmpty(filter) ? "" : " where " + filter));
            // connectTimeout is taken as minutes, which gives TimeSpan(0, 20, 0) by default.
            ManagementObjectSearcher oObjectSearcher = new ManagementObjectSearcher(oManagementScope, oObjectQuery); oObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject oItem in oObjectSearcher.Get()) { 
                result.Add(new Bid2Etw_ODBC_1_Trace_TextA(oItem));
            }
            return result;
        }
    }
}

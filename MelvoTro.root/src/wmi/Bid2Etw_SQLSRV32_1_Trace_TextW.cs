/*
 * Wraps instances of Bid2Etw_SQLSRV32_1_Trace_TextW from root\WMI. ModID and msgStr map straight
 * onto the held ManagementObject's values of the same names. GetInstances selects the class on a
 * machine, optionally filtered, and wraps each result.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class Bid2Etw_SQLSRV32_1_Trace_TextW
    {
        public ManagementObject ManagementObject { get; set; }
        #region Properties

        //[uint32]ModID

        public uint? ModID
        {
            get
            {
                // Null when the value is absent or not stored as a uint.
                return ManagementObject["ModID"] as uint?;
            }
            set
            {
                // Writes to the local object only; no Put call here sends it back to WMI.
                ManagementObject["ModID"] = value;
            }
        }

        //[string]msgStr


        public object msgStr
        {
            get
            {
                // Handed back as object, uncast.
                return ManagementObject["msgStr"];
            }
            set
            {
                ManagementObject["msgStr"] = value;
            }
        }


        #endregion


        #region Constructor

        public Bid2Etw_SQLSRV32_1_Trace_TextW(
            ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }
        #endregion

        public static IList<Bid2Etw_SQLSRV32_1_Trace_TextW> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var mc = new List<Bid2Etw_SQLSRV32_1_Trace_TextW>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var queryString = "select * from Bid2Etw_SQLSRV32_1_Trace_TextW";
            if (!string.IsNullOrEmpty(filter))
                queryString += $" where {filter}";

            ObjectQuery objectQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // Timeout in minutes, for example 20 gives twenty minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {

                mc.Add(new Bid2Etw_SQLSRV32_1_Trace_TextW(obj));
            }

            return (mc);
        }
    }
}

/*
 * Wraps instances of the WMI class Bid2Etw_SQLSRV32_1 from root\WMI as raw ManagementObjects with
 * no typed properties. GetInstances connects, runs the select with any filter appended as a where
 * clause and returns the wrapped results.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class Bid2Etw_SQLSRV32_1
    {
        public ManagementObject ManagementObject { get; set; }
        #region Properties

        //[wmi]Bid2Etw_SQLSRV32_1=@;RelPath="Bid2Etw_SQLSRV32_1" (WbemGuid)


        #endregion


        #region Constructor

        public Bid2Etw_SQLSRV32_1(
            ManagementObject obj) : base()
        {
            // Callers reach all instance data through this property, so it must hold an object
            // before use.
            ManagementObject = obj;
        }
        #endregion

        public static IList<Bid2Etw_SQLSRV32_1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var mc = new List<Bid2Etw_SQLSRV32_1>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var queryString = "select * from Bid2Etw_SQLSRV32_1";
            if (!string.IsNullOrEmpty(filter))
                queryString += $" where {filter}";

            ObjectQuery objectQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // Minutes, not seconds: TimeSpan(0, 20, 0) for the default.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {

                mc.Add(new Bid2Etw_SQLSRV32_1(obj));
            }

            return (mc);
        }
    }
}

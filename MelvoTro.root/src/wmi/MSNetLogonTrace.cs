/*
 * Wraps instances of the WMI class MSNetLogonTrace from root\WMI as raw ManagementObjects with no
 * typed properties. GetInstances connects, queries with an optional filter and returns one wrapper
 * per result.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class MSNetLogonTrace
    {
        public ManagementObject ManagementObject { get; set; }

        #region Properties

        //[wmi]MSNetLogonTrace=@;RelPath="MSNetLogonTrace" (WbemGuid)


        #endregion


        #region Constructor

        public MSNetLogonTrace(
            System.Management.ManagementObject obj)
        {
            // Stored without checking for null.
            ManagementObject = obj;
        }
        #endregion



        public static IList<MSNetLogonTrace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var mc = new List<MSNetLogonTrace>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var queryString = "select * from MSNetLogonTrace";
            if (!string.IsNullOrEmpty(filter))
                queryString += $" where {filter}";

            ObjectQuery objectQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // connectTimeout is in minutes; 20 gives a twenty-minute query timeout.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {

                mc.Add(new MSNetLogonTrace(obj));
            }

            return (mc);
        }
    }
}

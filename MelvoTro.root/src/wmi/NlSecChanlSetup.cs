/*
 * Wraps instances of the WMI class NlSecChanlSetup from root\WMI as raw ManagementObjects with no
 * typed properties. GetInstances connects, builds the select with any filter and returns the
 * wrapped results.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class NlSecChanlSetup
    {
        public ManagementObject ManagementObject { get; set; }

        #region Properties

        //[wmi]NlSecChanlSetup=@;RelPath="NlSecChanlSetup" (WbemGuid)


        #endregion


        #region Constructor

        public NlSecChanlSetup(
            ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }
        #endregion

        public static IList<NlSecChanlSetup> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var mc = new List<NlSecChanlSetup>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Opened before the query, outside the searcher timeout; failures propagate uncaught.
            scope.Connect();

            var queryString = "select * from NlSecChanlSetup";
            // The filter text is appended verbatim after "where".
            if (!string.IsNullOrEmpty(filter))
                queryString += $" where {filter}";

            ObjectQuery objectQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                mc.Add(new NlSecChanlSetup(obj));
            }

            return (mc);
        }

    }
}

/*
 * Wraps instances of NlSecChanlSetup_Start from root\WMI as raw ManagementObjects with no typed
 * properties. GetInstances connects to the given machine, selects the class with an optional
 * filter and wraps each result.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class NlSecChanlSetup_Start
    {
        public ManagementObject ManagementObject { get; set; }
        #region Properties

        //[wmi]NlSecChanlSetup_Start=@;RelPath="NlSecChanlSetup_Start" (WbemGuid)


        #endregion


        #region Constructor

        public NlSecChanlSetup_Start(
            ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }
        #endregion

        public static IList<NlSecChanlSetup_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var mc = new List<NlSecChanlSetup_Start>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Runs before the searcher timeout is set, so it is not bounded by connectTimeout.
            scope.Connect();

            var queryString = "select * from NlSecChanlSetup_Start";
            if (!string.IsNullOrEmpty(filter))
                queryString += $" where {filter}";

            ObjectQuery objectQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // Results are added in the order the searcher returns them.
            foreach (ManagementObject obj in searcher.Get())
            {
                mc.Add(new NlSecChanlSetup_Start(obj));
            }

            return (mc);
        }

    }
}

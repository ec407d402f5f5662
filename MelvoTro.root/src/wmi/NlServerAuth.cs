/*
 * Wraps instances of the WMI class NlServerAuth from root\WMI as raw ManagementObjects with no
 * typed properties. GetInstances connects, queries with an optional where clause and returns the
 * wrapped list.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class NlServerAuth
    {
        public ManagementObject ManagementObject { get; set; }

        #region Properties

        //[wmi]NlServerAuth=@; 
        #endregion


        #region Constructor

        public NlServerAuth(
            ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }
        #endregion

        public static IList<NlServerAuth> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var mc = new List<NlServerAuth>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var queryString = "select * from NlServerAuth";
            // For example, filter "Status = 0" gives "select * from NlServerAuth where Status =
            // 0".
            if (!string.IsNullOrEmpty(filter))
                queryString += $" where {filter}";

            ObjectQuery objectQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // Minutes, so the default 20 means twenty minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                mc.Add(new NlServerAuth(obj));
            }

            return (mc);
        }
    }
}

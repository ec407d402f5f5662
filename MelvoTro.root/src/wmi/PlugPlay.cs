/*
 * Wraps instances of PlugPlay from root\WMI and exposes Flags as a nullable uint over the held
 * ManagementObject. GetInstances connects to the named machine, selects the class with an optional
 * where clause and returns one wrapper per result.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class PlugPlay
    {
        public ManagementObject ManagementObject { get; set; }

        #region Properties

        //[wmi]PlugPlay=@;RelPath="PlugPlay" (WbemGuid)
        //[uint32]Flags
        public uint? Flags
        {
            get
            {
                // Null when Flags is missing or of another type.
                return ManagementObject["Flags"] as uint?;
            }
            set
            {
                // Changes only the local object; nothing here saves it back.
                ManagementObject["Flags"] = value;
            }
        }



        #endregion


        #region Constructor

        public PlugPlay(
            System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #endregion



        public static IList<PlugPlay> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var mc = new List<PlugPlay>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var queryString = "select * from PlugPlay";
            if (!string.IsNullOrEmpty(filter))
                queryString += $" where {filter}";

            ObjectQuery objectQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // Minutes: the default 20 allows a twenty-minute query.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {

                mc.Add(new PlugPlay(obj));
            }

            return (mc);
        }
    }
}

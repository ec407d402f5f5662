/*
 * Wraps instances of NCSICtlGuid from root\WMI and exposes Flags as a nullable uint over the
 * stored ManagementObject. GetInstances connects to a machine, selects the class with an optional
 * where clause and returns one wrapper per result.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class NCSICtlGuid
    {
        public ManagementObject ManagementObject { get; set; }

        #region Properties

        //[wmi]NCSICtlGuid=@;RelPath="NCSICtlGuid" (WbemGuid)
        //[uint32]Flags
        public uint? Flags
        {
            get
            {
                // Reads as null when Flags is missing or not a uint.
                return ManagementObject["Flags"] as uint?;
            }
            set
            {
                // Local only; no Put call writes it back.
                ManagementObject["Flags"] = value;
            }
        }



        #endregion


        #region Constructor

        public NCSICtlGuid(
            System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #endregion



        public static IList<NCSICtlGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var mc = new List<NCSICtlGuid>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var queryString = "select * from NCSICtlGuid";
            if (!string.IsNullOrEmpty(filter))
                queryString += $" where {filter}";

            ObjectQuery objectQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // connectTimeout counts minutes, so 20 means twenty minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {

                mc.Add(new NCSICtlGuid(obj));
            }

            return (mc);
        }
    }
}

/*
 * Wraps instances of RDPCollabSharerTrace from root\WMI and exposes Flags as a nullable uint over
 * the held ManagementObject. GetInstances connects to a machine, selects the class with an
 * optional where clause and returns a list that is empty when nothing matches.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class RDPCollabSharerTrace
    {
        public ManagementObject ManagementObject { get; set; }

        #region Properties

        //[wmi]RDPCollabSharerTrace=@;RelPath="RDPCollabSharerTrace" (WbemGuid)
        //[uint32]Flags
        public uint? Flags
        {
            get
            {
                // Null if Flags is absent or not a uint.
                return ManagementObject["Flags"] as uint?;
            }
            set
            {
                // The new value stays in memory; no Put call writes it to WMI.
                ManagementObject["Flags"] = value;
            }
        }



        #endregion


        #region Constructor

        public RDPCollabSharerTrace(
            System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #endregion



        public static IList<RDPCollabSharerTrace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var mc = new List<RDPCollabSharerTrace>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var queryString = "select * from RDPCollabSharerTrace";
            // For example, filter "Flags = 1" yields "select * from RDPCollabSharerTrace where
            // Flags = 1".
            if (!string.IsNullOrEmpty(filter))
                queryString += $" where {filter}";

            ObjectQuery objectQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {

                mc.Add(new RDPCollabSharerTrace(obj));
            }

            return (mc);
        }
    }
}

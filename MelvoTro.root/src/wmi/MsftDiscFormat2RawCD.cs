/*
 * Wraps instances of MsftDiscFormat2RawCD from root\WMI and exposes Flags and Level as nullable
 * uints that read and write the held ManagementObject. GetInstances connects to a machine, runs
 * the select with an optional where clause and wraps each result.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class MsftDiscFormat2RawCD
    {
        public ManagementObject ManagementObject { get; set; }

        #region Properties

        //[wmi]MsftDiscFormat2RawCD=@;RelPath="MsftDiscFormat2RawCD" (WbemGuid)
        //[uint32]Flags
        public uint? Flags
        {
            get
            {
                // Null when Flags is missing or not a boxed uint.
                return ManagementObject["Flags"] as uint?;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }



        //[uint32]Level
        public uint? Level
        {
            get
            {
                // Same rule as Flags: anything not a uint reads as null.
                return ManagementObject["Level"] as uint?;
            }
            set
            {
                // Updates the local copy only; nothing here calls Put.
                ManagementObject["Level"] = value;
            }
        }



        #endregion


        #region Constructor

        public MsftDiscFormat2RawCD(
            System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #endregion



        public static IList<MsftDiscFormat2RawCD> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var mc = new List<MsftDiscFormat2RawCD>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var queryString = "select * from MsftDiscFormat2RawCD";
            if (!string.IsNullOrEmpty(filter))
                queryString += $" where {filter}";

            ObjectQuery objectQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // Minutes: the default 20 gives TimeSpan(0, 20, 0).
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {

                mc.Add(new MsftDiscFormat2RawCD(obj));
            }

            return (mc);
        }
    }
}

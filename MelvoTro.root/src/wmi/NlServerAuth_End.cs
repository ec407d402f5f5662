/*
 * Wraps instances of NlServerAuth_End from root\WMI and exposes Account, ChannelType, Client,
 * NegotiatedFlags and Status, each reading and writing the same-named value of the held
 * ManagementObject. GetInstances connects to a machine, selects the class with an optional where
 * clause and returns one wrapper per result.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class NlServerAuth_End
    {
        public ManagementObject ManagementObject { get; set; }

        #region Properties

        //[wmi]NlServerAuth_End=@;RelPath="NlServerAuth_End" (WbemGuid)
        //[string]Account
        public string Account
        {
            get
            {
                // Null when Account is missing or not a string.
                return ManagementObject["Account"] as string;
            }
            set
            {
                ManagementObject["Account"] = value;
            }
        }



        //[uint32]ChannelType
        public uint? ChannelType
        {
            get
            {
                // The as uint? cast yields null for a missing value or any non-uint type; the
                // other uint properties follow the same rule.
                return ManagementObject["ChannelType"] as uint?;
            }
            set
            {
                // Every setter here changes only the in-memory object; nothing in this class calls
                // Put to save it to WMI.
                ManagementObject["ChannelType"] = value;
            }
        }



        //[string]Client
        public string Client
        {
            get
            {
                return ManagementObject["Client"] as string;
            }
            set
            {
                ManagementObject["Client"] = value;
            }
        }



        //[uint32]NegotiatedFlags
        public uint? NegotiatedFlags
        {
            get
            {
                // Returned as a raw uint with no bit decoding.
                return ManagementObject["NegotiatedFlags"] as uint?;
            }
            set
            {
                ManagementObject["NegotiatedFlags"] = value;
            }
        }



        //[uint32]Status
        public uint? Status
        {
            get
            {
                // A null result means the value was absent or not a uint, not that it was zero.
                return ManagementObject["Status"] as uint?;
            }
            set
            {
                ManagementObject["Status"] = value;
            }
        }



        #endregion


        #region Constructor

        public NlServerAuth_End(
            ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }
        #endregion


        public static IList<NlServerAuth_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var mc = new List<NlServerAuth_End>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var queryString = "select * from NlServerAuth_End";
            if (!string.IsNullOrEmpty(filter))
                queryString += $" where {filter}";

            ObjectQuery objectQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // connectTimeout is in minutes, so 20 gives TimeSpan(0, 20, 0).
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {

                mc.Add(new NlServerAuth_End(obj));
            }

            return (mc);
        }
    }
}

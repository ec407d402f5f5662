/*
 * Wraps MSNdis_PortAuthParameters instances from Root\WMI. GetInstances connects, selects every
 * instance, or only those matching a WQL condition, and wraps each one. The four state properties
 * are uint? values read with as-casts, while Header is exposed untyped. There are no Active or
 * InstanceName accessors in this class.
 */
using System.Management;
namespace MelvoTro.root.wmi
{
    using System;

    public class MSNdis_PortAuthParameters
    {
        public ManagementObject ManagementObject { get; set; }


        public object Header
        {
            get
            {
                // Passed through untyped as the raw WMI value; callers cast it.
                return ManagementObject["Header"];
            }
            set
            {
                ManagementObject["Header"] = value;
            }
        }

        public uint? RcvAuthorizationState
        {
            get
            {
                // The as-cast makes a missing value and a value of another boxed type both read as
                // null.
                return ManagementObject["RcvAuthorizationState"] as uint?;
            }
            set
            {
                ManagementObject["RcvAuthorizationState"] = value;
            }
        }

        public uint? RcvControlState
        {
            get
            {
                return ManagementObject["RcvControlState"] as uint?;
            }
            set
            {
                ManagementObject["RcvControlState"] = value;
            }
        }

        public uint? SendAuthorizationState
        {
            get
            {
                return ManagementObject["SendAuthorizationState"] as uint?;
            }
            set
            {
                ManagementObject["SendAuthorizationState"] = value;
            }
        }

        public uint? SendControlState
        {
            get
            {
                return ManagementObject["SendControlState"] as uint?;
            }
            set
            {
                ManagementObject["SendControlState"] = value;
            }
        }

        /// <summary>
        /// Just keeps the reference; nothing is fetched or checked at construction.
        /// </summary>
        public MSNdis_PortAuthParameters(ManagementObject obj) { ManagementObject = obj; }

        public static System.Collections.Generic.IList<MSNdis_PortAuthParameters> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<MSNdis_PortAuthParameters>();
            var sc = new ManagementScope($@"\\{computerName}\Root\WMI");
            sc.Connect();
            string QueryString = @"select * from MSNdis_PortAuthParameters";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is inserted verbatim after " where ", so "RcvControlState = 1" yields
                // "select * from MSNdis_PortAuthParameters where RcvControlState = 1".
                QueryString += @" where " + filter;
            }
            var Query = new ObjectQuery(QueryString);
            var QueryResults = new ManagementObjectSearcher(sc, Query);
            QueryResults.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject m in QueryResults.Get())
            {
                // Each wrapper holds the live ManagementObject returned by the searcher.
                list.Add(new MSNdis_PortAuthParameters(m));
            }

            return list;
        }
    }
}

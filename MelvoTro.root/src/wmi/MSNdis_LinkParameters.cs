/*
 * Gives typed access to MSNdis_LinkParameters in Root\WMI, covering auto-negotiation flags, duplex
 * state, pause functions, receive and transmit link speeds, and a Header. GetInstances connects to
 * the chosen machine, selects all instances, optionally restricted by a WQL condition, and wraps
 * each result. Every property reads or writes the wrapped ManagementObject by name, with no
 * caching.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MSNdis_LinkParameters
    {
        public ManagementObject ManagementObject { get; set; }

        public uint? AutoNegotiationFlags
        {
            get
            {
                return ManagementObject["AutoNegotiationFlags"] as uint?;
            }
            set
            {
                ManagementObject["AutoNegotiationFlags"] = value;
            }
        }

        public object Header
        {
            get
            {
                // Header is passed through as a plain object with no cast, so callers get whatever
                // the indexer returns, including null.
                return ManagementObject["Header"];
            }
            set
            {
                ManagementObject["Header"] = value;
            }
        }

        public uint? MediaDuplexState
        {
            get
            {
                return ManagementObject["MediaDuplexState"] as uint?;
            }
            set
            {
                ManagementObject["MediaDuplexState"] = value;
            }
        }

        public uint? PauseFunctions
        {
            get
            {
                return ManagementObject["PauseFunctions"] as uint?;
            }
            set
            {
                ManagementObject["PauseFunctions"] = value;
            }
        }

        public ulong? RcvLinkSpeed
        {
            get
            {
                // The link speeds use ulong?, unlike the uint? flags. A value boxed as a different
                // numeric type becomes null rather than being converted.
                return ManagementObject["RcvLinkSpeed"] as ulong?;
            }
            set
            {
                // Assigning null or a value writes only to the in-memory object; no Put is issued
                // here.
                ManagementObject["RcvLinkSpeed"] = value;
            }
        }

        public ulong? XmitLinkSpeed
        {
            get
            {
                return ManagementObject["XmitLinkSpeed"] as ulong?;
            }
            set
            {
                ManagementObject["XmitLinkSpeed"] = value;
            }
        }

        public MSNdis_LinkParameters(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// computerName defaults to "." for the local machine and filter defaults to no where
        /// clause. connectTimeout sets the query timeout in minutes.
        /// </summary>
        public static IList<MSNdis_LinkParameters> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<MSNdis_LinkParameters>();

            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var query = "select * from MSNdis_LinkParameters";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            var objectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            // TimeSpan(0, connectTimeout, 0) means hours, minutes and seconds, so 20 yields twenty
            // minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            var objectCollection = searcher.Get();
            foreach (ManagementObject obj in objectCollection)
            {
                instances.Add(new MSNdis_LinkParameters(obj));
            }

            return instances;
        }

    }
}

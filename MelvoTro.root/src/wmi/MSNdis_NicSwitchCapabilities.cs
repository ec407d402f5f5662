/*
 * Exposes MSNdis_NicSwitchCapabilities from Root\WMI as a typed object with Flags, a Header, three
 * NdisReserved values and several MAC-address and VLAN counts. GetInstances connects to a
 * computer's Root\WMI namespace, runs a select-all query with an optional where clause, and wraps
 * every returned object. Each property reads or writes that ManagementObject by property name.
 * Values are fetched again on every get, so two reads can differ if the underlying object is
 * refreshed.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MSNdis_NicSwitchCapabilities
    {
        /// <summary>
        /// This must be non-null before any property is touched, because each accessor indexes it
        /// without a check.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? Flags
        {
            get
            {
                return ManagementObject["Flags"] as uint?;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }

        public object Header
        {
            get
            {
                // Returned unconverted as object, so the caller must cast it; null is passed
                // through.
                return ManagementObject["Header"];
            }
            set
            {
                ManagementObject["Header"] = value;
            }
        }

        public uint? NdisReserved1
        {
            get
            {
                // Like the other uint? properties, this is null when the value is missing or not
                // boxed as uint.
                return ManagementObject["NdisReserved1"] as uint?;
            }
            set
            {
                ManagementObject["NdisReserved1"] = value;
            }
        }

        public uint? NdisReserved2
        {
            get
            {
                return ManagementObject["NdisReserved2"] as uint?;
            }
            set
            {
                ManagementObject["NdisReserved2"] = value;
            }
        }

        public uint? NdisReserved3
        {
            get
            {
                return ManagementObject["NdisReserved3"] as uint?;
            }
            set
            {
                ManagementObject["NdisReserved3"] = value;
            }
        }

        public uint? NumMacAddressesPerPort
        {
            get
            {
                return ManagementObject["NumMacAddressesPerPort"] as uint?;
            }
            set
            {
                // Setting a count changes only the local object; no Put call follows here.
                ManagementObject["NumMacAddressesPerPort"] = value;
            }
        }

        public uint? NumTotalMacAddresses
        {
            get
            {
                return ManagementObject["NumTotalMacAddresses"] as uint?;
            }
            set
            {
                ManagementObject["NumTotalMacAddresses"] = value;
            }
        }

        public uint? NumVlansPerPort
        {
            get
            {
                return ManagementObject["NumVlansPerPort"] as uint?;
            }
            set
            {
                ManagementObject["NumVlansPerPort"] = value;
            }
        }

        public MSNdis_NicSwitchCapabilities(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_NicSwitchCapabilities> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<MSNdis_NicSwitchCapabilities>();

            // For computerName "srv", the path is \\srv\Root\WMI. Connect throws if that namespace
            // cannot be reached.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var query = "select * from MSNdis_NicSwitchCapabilities";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim, for example "Flags = 0" gives "select * from
                // MSNdis_NicSwitchCapabilities where Flags = 0". An invalid condition fails when
                // the searcher runs.
                query += " where " + filter;
            }

            var objectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            var objectCollection = searcher.Get();
            // Enumeration happens in one pass, and no matches yields an empty list.
            foreach (ManagementObject obj in objectCollection)
            {
                instances.Add(new MSNdis_NicSwitchCapabilities(obj));
            }

            return instances;
        }

    }
}

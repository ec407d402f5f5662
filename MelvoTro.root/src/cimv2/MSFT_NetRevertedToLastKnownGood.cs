/*
 * Wraps an MSFT_NetRevertedToLastKnownGood instance from root\cimv2, exposing only its
 * SECURITY_DESCRIPTOR and TIME_CREATED values. Both accessors read and write the named property on
 * the held ManagementObject. GetInstances connects to a machine, selects every instance,
 * optionally filtered by a WQL condition, and returns each one wrapped in a list.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSFT_NetRevertedToLastKnownGood
    {
        // Property holds the WMI object.
        public ManagementObject ManagementObject { get; set; }

        public MSFT_NetRevertedToLastKnownGood(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                // CIM_VolatileStorage.ToNullableByteArray turns the raw value into the byte?[]
                // this property exposes.
                return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }

            set
            {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }

        public ulong? TIME_CREATED
        {
            get
            {
                // The as cast gives null when TIME_CREATED is null or not a ulong.
                return ManagementObject["TIME_CREATED"] as ulong?;
            }

            set
            {
                // Only the in-memory object changes; no Put call follows.
                ManagementObject["TIME_CREATED"] = value;
            }
        }

        // Get existing instances of this class.
        public static IList<MSFT_NetRevertedToLastKnownGood> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSFT_NetRevertedToLastKnownGood> list = new List<MSFT_NetRevertedToLastKnownGood>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect throws if \\computerName\root\cimv2 cannot be reached, so no query runs on a
            // failed connection.
            scope.Connect();
            string query = "select * from MSFT_NetRevertedToLastKnownGood";
 
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter becomes the where clause word for word; an empty or null filter
                // selects every instance.
                query += " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(query);
            
            using (var searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                // The TimeSpan argument order is hours, minutes, seconds, so connectTimeout counts
                // minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                foreach (ManagementObject item in searcher.Get())
                {
                    list.Add(new MSFT_NetRevertedToLastKnownGood(item));
                }
            }

            return list;
        }
    }
}

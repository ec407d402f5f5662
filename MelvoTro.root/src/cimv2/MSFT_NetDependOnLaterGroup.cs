/*
 * Gives typed access to instances of the WMI class MSFT_NetDependOnLaterGroup in root\cimv2. Each
 * property reads or writes one named value on the wrapped ManagementObject, converting it with an
 * as cast or, for the security descriptor, through CIM_VolatileStorage. GetInstances builds the
 * scope, connects, queries and wraps the results in order.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSFT_NetDependOnLaterGroup
    {
        // Property holds the WMI object.
        public ManagementObject ManagementObject { get; set; }

        public MSFT_NetDependOnLaterGroup(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }

            set
            {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }

        public string Service
        {
            get
            {
                // Returns null when the Service value is absent or not a string, because of the as
                // cast.
                return ManagementObject["Service"] as string;
            }

            set
            {
                // The change stays in the local ManagementObject; no Put call follows here.
                ManagementObject["Service"] = value;
            }
        }

        public ulong? TIME_CREATED
        {
            get
            {
                return ManagementObject["TIME_CREATED"] as ulong?;
            }

            set
            {
                ManagementObject["TIME_CREATED"] = value;
            }
        }

        // Get existing instances of this class.
        public static IList<MSFT_NetDependOnLaterGroup> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSFT_NetDependOnLaterGroup> list = new List<MSFT_NetDependOnLaterGroup>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect must succeed before the searcher is created, and any connection failure
            // surfaces here as an exception.
            scope.Connect();
            string query = "select * from MSFT_NetDependOnLaterGroup";
 
            if (!string.IsNullOrEmpty(filter))
            {
                // A non-empty filter is glued on after " where " with no checking, so it must be
                // valid WQL for this class.
                query += " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(query);
            
            using (var searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                // The second TimeSpan argument is minutes: the default 20 means 20 minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                foreach (ManagementObject item in searcher.Get())
                {
                    // Each result is wrapped in query order; the wrapper holds the
                    // ManagementObject itself rather than copied values.
                    list.Add(new MSFT_NetDependOnLaterGroup(item));
                }
            }

            return list;
        }
    }
}

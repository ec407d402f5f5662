/*
 * Wraps one object of the WMI class MSFT_NetBootSystemDriversFailed in root\cimv2 and exposes its
 * DriverList, SECURITY_DESCRIPTOR and TIME_CREATED values as typed properties that read and write
 * the wrapped object by property name. GetInstances connects to a machine, runs a WQL select with
 * an optional where clause and wraps each object returned.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSFT_NetBootSystemDriversFailed
    {
        /// <summary>
        /// Each property reads through this reference, so it must be set before use; the
        /// constructor stores it without a null check.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public string DriverList
        {
            get
            {
                // The as cast returns null when the value is null or is not a string.
                return ManagementObject["DriverList"] as string;
            }
            set
            {
                ManagementObject["DriverList"] = value;
            }
        }
        public System.Byte?[] SECURITY_DESCRIPTOR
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
        public System.UInt64? TIME_CREATED
        {
            get
            {
                return ManagementObject["TIME_CREATED"] as System.UInt64?;
            }
            set
            {
                ManagementObject["TIME_CREATED"] = value;
            }
        }
        public MSFT_NetBootSystemDriversFailed(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<MSFT_NetBootSystemDriversFailed> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSFT_NetBootSystemDriversFailed> instances = new List<MSFT_NetBootSystemDriversFailed>();

            // The default "." gives \\.\root\cimv2, the local machine; "HOST" gives
            // \\HOST\root\cimv2.
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            string queryString = "select * from MSFT_NetBootSystemDriversFailed";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim as WQL, so "DriverList like '%a%'" yields select
                // * from MSFT_NetBootSystemDriversFailed where DriverList like '%a%'.
                queryString = queryString + " where " + filter; 
            }
            ObjectQuery query = new ObjectQuery(queryString);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject item in results)
                    {
                        instances.Add(new MSFT_NetBootSystemDriversFailed(item));
                    }
                }
            }

            return instances;
        }
    }
}

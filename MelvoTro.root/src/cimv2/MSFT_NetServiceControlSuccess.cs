/*
 * Provides typed access to instances of the WMI class MSFT_NetServiceControlSuccess in root\cimv2,
 * reading and writing each named value on the wrapped ManagementObject. Control, Service and sid
 * are strings, TIME_CREATED a nullable ulong and the security descriptor a nullable byte array
 * converted through CIM_VolatileStorage. GetInstances connects to a machine, queries all instances
 * with an optional where clause and wraps each returned object in a list.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSFT_NetServiceControlSuccess
    {
        // Property holds the WMI object.
        public ManagementObject ManagementObject { get; set; }

        public MSFT_NetServiceControlSuccess(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public string Control
        {
            get
            {
                // The as cast returns null rather than throwing when Control is null or not a
                // string.
                return ManagementObject["Control"] as string;
            }

            set
            {
                ManagementObject["Control"] = value;
            }
        }

        public byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                // The raw value is converted by CIM_VolatileStorage.ToNullableByteArray before it
                // reaches the caller.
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
                return ManagementObject["Service"] as string;
            }

            set
            {
                ManagementObject["Service"] = value;
            }
        }

        public string sid
        {
            get
            {
                // The property keeps the same lower-case name as the WMI key string it reads,
                // "sid".
                return ManagementObject["sid"] as string;
            }

            set
            {
                // Like every setter here, this updates only the local ManagementObject; nothing
                // calls Put to save it.
                ManagementObject["sid"] = value;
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
        public static IList<MSFT_NetServiceControlSuccess> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSFT_NetServiceControlSuccess> list = new List<MSFT_NetServiceControlSuccess>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // For the default computerName "." this connects to \\.\root\cimv2 on the local
            // machine and throws if that fails.
            scope.Connect();
            string query = "select * from MSFT_NetServiceControlSuccess";
 
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is added unchanged after " where ", e.g. "Control = 'Stop'" gives
                // select * from MSFT_NetServiceControlSuccess where Control = 'Stop'.
                query += " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(query);
            
            using (var searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                // Because the TimeSpan constructor takes hours, minutes, seconds, the default 20
                // means twenty minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                foreach (ManagementObject item in searcher.Get())
                {
                    list.Add(new MSFT_NetServiceControlSuccess(item));
                }
            }

            return list;
        }
    }
}

/*
 * Wraps one MSFT_NetFirstLogonFailedII object from root\cimv2, giving typed access to its Account,
 * Error, SECURITY_DESCRIPTOR, Service and TIME_CREATED values; each getter reads and each setter
 * writes the wrapped object's property of the same name. GetInstances queries a local or remote
 * machine for the class and wraps every result.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSFT_NetFirstLogonFailedII
    {
        /// <summary>
        /// Replacing this object redirects every property to the new one; a null value makes every
        /// accessor throw NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public string Account
        {
            get
            {
                return ManagementObject["Account"] as string;
            }
            set
            {
                ManagementObject["Account"] = value;
            }
        }
        public System.UInt32? Error
        {
            get
            {
                // Error is read as UInt32?, so a null value, or one boxed as another numeric type,
                // comes back as null rather than being converted.
                return ManagementObject["Error"] as System.UInt32?;
            }
            set
            {
                ManagementObject["Error"] = value;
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
        public MSFT_NetFirstLogonFailedII(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<MSFT_NetFirstLogonFailedII> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSFT_NetFirstLogonFailedII> instances = new List<MSFT_NetFirstLogonFailedII>();

            // Doubled backslashes in the literal give the UNC-style path; computerName "." gives
            // \\.\root\cimv2.
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            string queryString = "select * from MSFT_NetFirstLogonFailedII";
            if (!string.IsNullOrEmpty(filter))
            {
                // An empty or null filter skips the where clause; a filter like "Service = 'a'"
                // gives select * from MSFT_NetFirstLogonFailedII where Service = 'a'.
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
                        instances.Add(new MSFT_NetFirstLogonFailedII(item));
                    }
                }
            }

            return instances;
        }
    }
}

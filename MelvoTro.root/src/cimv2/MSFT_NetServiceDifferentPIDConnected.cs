/*
 * Maps one MSFT_NetServiceDifferentPIDConnected object from root\cimv2 onto typed properties
 * ActualPID, ExpectedPID, SECURITY_DESCRIPTOR, Service and TIME_CREATED, each reading or writing
 * the wrapped ManagementObject by name. GetInstances connects to a machine, runs a WQL query for
 * the class and wraps every object it returns.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSFT_NetServiceDifferentPIDConnected
    {
        public ManagementObject ManagementObject { get; set; }

        public System.UInt32? ActualPID
        {
            get
            {
                // Reads as UInt32?; with C# lifted operators, ActualPID == ExpectedPID is true
                // when both are null and false when only one is.
                return ManagementObject["ActualPID"] as System.UInt32?;
            }
            set
            {
                // Only the local copy changes; a separate Put call is needed to write it back to
                // WMI.
                ManagementObject["ActualPID"] = value;
            }
        }
        public System.UInt32? ExpectedPID
        {
            get
            {
                return ManagementObject["ExpectedPID"] as System.UInt32?;
            }
            set
            {
                ManagementObject["ExpectedPID"] = value;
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
        public MSFT_NetServiceDifferentPIDConnected(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<MSFT_NetServiceDifferentPIDConnected> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSFT_NetServiceDifferentPIDConnected> instances = new List<MSFT_NetServiceDifferentPIDConnected>();

            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            // Explicit Connect raises connection or access errors at this point.
            scope.Connect();
            string queryString = "select * from MSFT_NetServiceDifferentPIDConnected";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString = queryString + " where " + filter; 
            }
            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // Minutes, not seconds: connectTimeout 20 becomes TimeSpan(0, 20, 0).
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject item in searcher.Get())
            {
                instances.Add(new MSFT_NetServiceDifferentPIDConnected(item));
            }

            // An empty list means the query returned no objects.
            return instances;
        }
    }
}

/*
 * Wraps one MSFT_NetServiceRecoveryFailed object from root\cimv2 and exposes Action, ActionType,
 * Error, SECURITY_DESCRIPTOR, Service and TIME_CREATED through typed accessors that address the
 * wrapped ManagementObject by property name. GetInstances connects to the given machine, runs
 * select * for the class with any filter appended, and wraps each object it gets back.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSFT_NetServiceRecoveryFailed
    {
        /// <summary>
        /// All six accessors depend on this reference; the constructor does not check it for null.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public string Action
        {
            get
            {
                return ManagementObject["Action"] as string;
            }
            set
            {
                ManagementObject["Action"] = value;
            }
        }
        public System.UInt32? ActionType
        {
            get
            {
                // ActionType and Error are both read as UInt32?, returning null for a null value
                // or any other boxed type.
                return ManagementObject["ActionType"] as System.UInt32?;
            }
            set
            {
                // Writes only the local object; persisting needs a separate Put call.
                ManagementObject["ActionType"] = value;
            }
        }
        public System.UInt32? Error
        {
            get
            {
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
        public MSFT_NetServiceRecoveryFailed(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<MSFT_NetServiceRecoveryFailed> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSFT_NetServiceRecoveryFailed> instances = new List<MSFT_NetServiceRecoveryFailed>();

            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            // Connect opens the link before the query so that connection errors are raised here.
            scope.Connect();
            string queryString = "select * from MSFT_NetServiceRecoveryFailed";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString = queryString + " where " + filter; 
            }
            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The argument is in minutes: TimeSpan(0, 20, 0) for the default.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject item in searcher.Get())
            {
                // Each result becomes its own wrapper in the returned list.
                instances.Add(new MSFT_NetServiceRecoveryFailed(item));
            }

            return instances;
        }
    }
}

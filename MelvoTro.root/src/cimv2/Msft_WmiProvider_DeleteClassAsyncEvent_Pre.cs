/*
 * Lists instances of the WMI class Msft_WmiProvider_DeleteClassAsyncEvent_Pre found in root\cimv2
 * on a given computer. Each is exposed as an object whose properties map by name onto the
 * underlying ManagementObject. GetInstances builds and runs the query and feeds each result to the
 * constructor. Reads and writes through the accessors then act on that shared object in memory.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Msft_WmiProvider_DeleteClassAsyncEvent_Pre
    {
        /// <summary>
        /// Shared by every accessor; replacing it redirects all later property reads and writes to
        /// the new object.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// String properties use as, so a non-string value reads as null instead of raising
        /// InvalidCastException.
        /// </summary>
        public System.String ClassName { get { return ManagementObject["ClassName"] as System.String; } set { ManagementObject["ClassName"] = value; } }

        public Nullable<System.UInt32> Flags { get { return ManagementObject["Flags"] as Nullable<System.UInt32>; } set { ManagementObject["Flags"] = value; } }

        public System.String HostingGroup { get { return ManagementObject["HostingGroup"] as System.String; } set { ManagementObject["HostingGroup"] = value; } }

        public Nullable<System.UInt32> HostingSpecification { get { return ManagementObject["HostingSpecification"] as Nullable<System.UInt32>; } set { ManagementObject["HostingSpecification"] = value; } }

        public System.String Locale { get { return ManagementObject["Locale"] as System.String; } set { ManagementObject["Locale"] = value; } }

        public System.String Namespace { get { return ManagementObject["Namespace"] as System.String; } set { ManagementObject["Namespace"] = value; } }

        public System.String provider { get { return ManagementObject["provider"] as System.String; } set { ManagementObject["provider"] = value; } }

        public System.Nullable<System.Byte>[] SECURITY_DESCRIPTOR { get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); } set { ManagementObject["SECURITY_DESCRIPTOR"] = value; } }

        /// <summary>
        /// TIME_CREATED reads as a number only when WMI boxes it as exactly UInt64; otherwise it
        /// reads as null.
        /// </summary>
        public Nullable<System.UInt64> TIME_CREATED { get { return ManagementObject["TIME_CREATED"] as Nullable<System.UInt64>; } set { ManagementObject["TIME_CREATED"] = value; } }

        public System.String TransactionIdentifer { get { return ManagementObject["TransactionIdentifer"] as System.String; } set { ManagementObject["TransactionIdentifer"] = value; } }

        public System.String User { get { return ManagementObject["User"] as System.String; } set { ManagementObject["User"] = value; } }

        public Msft_WmiProvider_DeleteClassAsyncEvent_Pre(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Msft_WmiProvider_DeleteClassAsyncEvent_Pre> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Msft_WmiProvider_DeleteClassAsyncEvent_Pre> wmiObjects = new List<Msft_WmiProvider_DeleteClassAsyncEvent_Pre>();

            // With the default computerName "." this resolves to \\.\root\cimv2, the local
            // machine.
            var managementScope = new ManagementScope($@"\\{computerName}\root\cimv2");
            managementScope.Connect();

            string query = "select * from Msft_WmiProvider_DeleteClassAsyncEvent_Pre";
            if (!String.IsNullOrEmpty(filter))
            {
                // The filter becomes the where clause unchanged; for "ClassName = 'A'" the query
                // ends in where ClassName = 'A'.
                query = $"{query} where {filter}";
            }
            var objectQuery = new ObjectQuery(query);
            using (var searcher =
                new ManagementObjectSearcher(managementScope, objectQuery))
            {
            // Minutes, not seconds: connectTimeout 5 gives TimeSpan(0, 5, 0), a five-minute search
            // limit.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // The collection is disposed after the loop, while the wrappers added to the list keep
            // references to the objects it yielded.
            using (ManagementObjectCollection results = searcher.Get())
            {
            foreach (ManagementObject wmiObject in results)
            {
                Msft_WmiProvider_DeleteClassAsyncEvent_Pre wmiInstance = new Msft_WmiProvider_DeleteClassAsyncEvent_Pre(wmiObject);
                wmiObjects.Add(wmiInstance);
            }
            }
            }

            return wmiObjects;
        }
    }
}

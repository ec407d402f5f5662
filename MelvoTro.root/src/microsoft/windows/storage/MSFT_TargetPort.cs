/*
 * Wraps one WMI MSFT_TargetPort instance from the Root\Microsoft\Windows\Storage namespace. Each
 * property is a read/write view of one field on the held ManagementObject. Scalar fields are cast
 * with "as", so a null field or one of another type reads as null. Array fields with uint elements
 * go through the shared ToNullableUIntArray helper. GetInstances opens the namespace on the chosen
 * computer and queries MSFT_TargetPort with an optional WQL condition. It disposes the searcher
 * and result collection once every result has been wrapped, and returns the wrappers as a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management; 

namespace MelvoTro.root.microsoft.windows.storage
{
    ///  <summary>
    ///  Representation of an end node element that is follower (Target role)
    ///  of a replication partnership.
    ///  </summary>
    ///
    ///  <remarks>
    ///  A target port object abstracts a target for multiple different
    ///  types of initiators (i.e., iSCSI, FC, SAS) in the storage stack, so an 
    ///  MSFT_TargetPort
    ///  object can be used for computing things such as replication partnership
    ///  discoveries
    ///  or for operations such as LUN masking. 
    ///  </remarks>
    public class MSFT_TargetPort
    {
        /// <summary>
        /// All properties read and write this object directly and do not cache values, so a change
        /// made through one property is seen by every later read.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public uint? ConnectionType
        {
            get { return ManagementObject["ConnectionType"] as uint?; }
            set { ManagementObject["ConnectionType"] = value; }
        }

        public string FriendlyName
        {
            get { return ManagementObject["FriendlyName"] as string; }
            set { ManagementObject["FriendlyName"] = value; }
        }

        public uint? HealthStatus
        {
            get { return ManagementObject["HealthStatus"] as uint?; }
            set { ManagementObject["HealthStatus"] = value; }
        }

        public uint? LinkTechnology
        {
            get { return ManagementObject["LinkTechnology"] as uint?; }
            set { ManagementObject["LinkTechnology"] = value; }
        }

        public ulong? MaxSpeed
        {
            // The "as ulong?" cast succeeds only if the boxed value is a ulong. A value boxed as
            // uint or long reads as null, not as a widened number. Speed below follows the same
            // rule.
            get { return ManagementObject["MaxSpeed"] as ulong?; }
            set { ManagementObject["MaxSpeed"] = value; }
        }

        public string[] NetworkAddresses
        {
            get { return ManagementObject["NetworkAddresses"] as string[]; }
            // String arrays are cast directly, so a missing or null field gives null rather than
            // an empty array.
            set { ManagementObject["NetworkAddresses"] = value; }
        }

        public string NodeAddress
        {
            get { return ManagementObject["NodeAddress"] as string; }
            set { ManagementObject["NodeAddress"] = value; }
        }

        public string ObjectId
        {
            get { return ManagementObject["ObjectId"] as string; }
            set { ManagementObject["ObjectId"] = value; }
        }

        public uint?[] OperationalStatus
        {
            // Uses the same helper as PortNumbers below to turn the raw array into uint?[]. A
            // plain "as uint?[]" cast would not match an array whose elements are uint.
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["OperationalStatus"]); }
            set { ManagementObject["OperationalStatus"] = value; }
        }

        public string OtherConnectionTypeDescription
        {
            get { return ManagementObject["OtherConnectionTypeDescription"] as string; }
            set { ManagementObject["OtherConnectionTypeDescription"] = value; }
        }

        public string OtherLinkTechnology
        {
            get { return ManagementObject["OtherLinkTechnology"] as string; }
            set { ManagementObject["OtherLinkTechnology"] = value; }
        }

        public string OtherOperationalStatusDescription
        {
            get { return ManagementObject["OtherOperationalStatusDescription"] as string; }
            set { ManagementObject["OtherOperationalStatusDescription"] = value; }
        }

        public string PassThroughClass
        {
            get { return ManagementObject["PassThroughClass"] as string; }
            set { ManagementObject["PassThroughClass"] = value; }
        }

        public string PassThroughIds
        {
            get { return ManagementObject["PassThroughIds"] as string; }
            set { ManagementObject["PassThroughIds"] = value; }
        }

        public string PassThroughNamespace
        {
            get { return ManagementObject["PassThroughNamespace"] as string; }
            set { ManagementObject["PassThroughNamespace"] = value; }
        }

        public string PassThroughServer
        {
            get { return ManagementObject["PassThroughServer"] as string; }
            set { ManagementObject["PassThroughServer"] = value; }
        }

        public string PortAddress
        {
            get { return ManagementObject["PortAddress"] as string; }
            set { ManagementObject["PortAddress"] = value; }
        }

        public uint?[] PortNumbers
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PortNumbers"]); }
            set { ManagementObject["PortNumbers"] = value; }
        }

        public uint? PortType
        {
            get { return ManagementObject["PortType"] as uint?; }
            set { ManagementObject["PortType"] = value; }
        }

        public uint? Role
        {
            get { return ManagementObject["Role"] as uint?; }
            // Setters write to the local ManagementObject only. Storing the change in WMI takes a
            // Put call on ManagementObject.
            set { ManagementObject["Role"] = value; }
        }

        public ulong? Speed
        {
            get { return ManagementObject["Speed"] as ulong?; }
            set { ManagementObject["Speed"] = value; }
        }

        public string StorageControllerId
        {
            get { return ManagementObject["StorageControllerId"] as string; }
            set { ManagementObject["StorageControllerId"] = value; }
        }

        public string UniqueId
        {
            get { return ManagementObject["UniqueId"] as string; }
            set { ManagementObject["UniqueId"] = value; }
        }

        public uint? UsageRestriction
        {
            get { return ManagementObject["UsageRestriction"] as uint?; }
            set { ManagementObject["UsageRestriction"] = value; }
        }

        //
        // Constructors
        //

        public MSFT_TargetPort(System.Management.ManagementObject obj) : base()
        {
            // The wrapper keeps the given object as it is. If obj is null, construction still
            // succeeds, but every property access and later call fails.
            ManagementObject = obj;
        }

        //
        // Static methods
        //

        public static IList<MSFT_TargetPort> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new List<MSFT_TargetPort>();
            // Doubled backslashes in the interpolated string give a single one each. For example,
            // "srv1" gives \\srv1\Root\Microsoft\Windows\Storage, and the default "." is the local
            // machine.
            var scope = new ManagementScope($"\\\\{computerName}\\Root\\Microsoft\\Windows\\Storage");
            // Connecting explicitly makes connection and access errors throw here, before the
            // query runs.
            scope.Connect();
            string wql = "select * from MSFT_TargetPort";
            // Only a non-empty filter adds a where clause. For example, filter "Role = 1" gives
            // "select * from MSFT_TargetPort where Role = 1". Null or "" selects every target
            // port.
            if (!string.IsNullOrEmpty(filter))
            {
                wql += $" where {filter}";
            }
            var query = new ObjectQuery(wql);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // The second TimeSpan argument is minutes, so connectTimeout = 20 gives a
                // 20-minute query timeout. A value of 0 gives a zero TimeSpan.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // Get runs the query. The using blocks dispose the result collection and then the
                // searcher after the loop. The ManagementObjects already wrapped stay referenced
                // by the returned list.
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject result in results)
                    {
                        collection.Add(new MSFT_TargetPort(result));
                    }
                }
            }

            // The list holds one wrapper per returned instance, in enumeration order. It is empty,
            // not null, when nothing matches.
            return collection;
        }
    }
}

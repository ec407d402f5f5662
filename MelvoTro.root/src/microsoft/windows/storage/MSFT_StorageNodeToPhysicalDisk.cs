/*
 * Wraps one MSFT_StorageNodeToPhysicalDisk instance and exposes the scalar, flag and array
 * properties of a node-to-disk link as nullable typed accessors over the held ManagementObject.
 * Scalars use plain as casts, while the two numeric arrays go through
 * CIM_VolatileStorage.ToNullableUIntArray. GetInstances connects to the storage namespace, runs an
 * optionally filtered select, and wraps each result before the searcher and collection are
 * disposed.
 */
namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;

    public class MSFT_StorageNodeToPhysicalDisk   //AUTOGEN
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Reads give null if WMI holds no value or holds something other than a uint; writes alter
        /// only the local instance, because nothing here calls Put.
        /// </summary>
        public uint? DiskNumber
        {
            get => ManagementObject["DiskNumber"] as uint?;
            set => ManagementObject["DiskNumber"] = value;
        }

        public uint? HealthStatus
        {
            get => ManagementObject["HealthStatus"] as uint?;
            set => ManagementObject["HealthStatus"] = value;
        }

        public bool? IsMpioEnabled
        {
            get => ManagementObject["IsMpioEnabled"] as bool?;
            set => ManagementObject["IsMpioEnabled"] = value;
        }

        public bool? IsPhysicallyConnected
        {
            get => ManagementObject["IsPhysicallyConnected"] as bool?;
            set => ManagementObject["IsPhysicallyConnected"] = value;
        }

        public uint? LoadBalancePolicy
        {
            get => ManagementObject["LoadBalancePolicy"] as uint?;
            set => ManagementObject["LoadBalancePolicy"] = value;
        }

        /// <summary>
        /// A plain as cast to uint?[] would give null for a uint[] value, since C# does not treat
        /// uint[] as uint?[]; the getter therefore passes the raw value to the helper instead.
        /// </summary>
        public uint?[] OperationalStatus
        {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["OperationalStatus"]);
            set => ManagementObject["OperationalStatus"] = value;
        }

        public string[] PathId
        {
            // A direct cast is enough here; anything other than a string[] reads as null.
            get => ManagementObject["PathId"] as string[];
            set => ManagementObject["PathId"] = value;
        }

        public uint?[] PathState
        {
            // Goes through the same helper as OperationalStatus, for the same array-cast reason.
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PathState"]);
            set => ManagementObject["PathState"] = value;
        }

        public string PhysicalDisk
        {
            get => ManagementObject["PhysicalDisk"] as string;
            set => ManagementObject["PhysicalDisk"] = value;
        }

        public string StorageNode
        {
            get => ManagementObject["StorageNode"] as string;
            set => ManagementObject["StorageNode"] = value;
        }

        //Constructor
        public MSFT_StorageNodeToPhysicalDisk(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        //Enumerate all instances
        public static IList<MSFT_StorageNodeToPhysicalDisk> GetInstances(string computerName = @".", string filter = "", int connectTimeout = 20)
        {
            var mObj_List = new List<MSFT_StorageNodeToPhysicalDisk>();
            var mScope = new System.Management.ManagementScope($@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            mScope.Connect();
            var qString = "select * from MSFT_StorageNodeToPhysicalDisk";
            // Null or empty means every instance; otherwise the text is appended after where
            // unchanged.
            if (!string.IsNullOrEmpty(filter))
                qString += $" where {filter}";
            var mObjQuery = new System.Management.ObjectQuery(qString);
            // The options timeout counts minutes, so a value of 20 allows twenty minutes; the
            // using blocks release the collection and the searcher even if the loop throws.
            using (var mObjSearcher = new System.Management.ManagementObjectSearcher(mScope, mObjQuery)
            {
                Options = {Timeout = new TimeSpan(0,connectTimeout,0)}
            })
            using (var mObjCollection = mObjSearcher.Get())
            {
                foreach (System.Management.ManagementObject item in mObjCollection)
                {
                    mObj_List.Add(new MSFT_StorageNodeToPhysicalDisk(item));
                }
            }
            return mObj_List;
        }
    };
}

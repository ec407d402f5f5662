/*
 * Wraps one MSFT_StoragePoolToStorageTier instance, holding the StoragePool and StorageTier
 * strings of a pool-to-tier link in its ManagementObject. GetInstances connects to the storage
 * namespace on a machine, selects instances with an optional where clause, and returns one wrapper
 * for each result.
 */
namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;

    public class MSFT_StoragePoolToStorageTier   //AUTOGEN
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        public string StoragePool
        {
            // The as cast returns null for a missing or non-string value; the setter updates only
            // the local copy.
            get => ManagementObject["StoragePool"] as string;
            set => ManagementObject["StoragePool"] = value;
        }

        public string StorageTier
        {
            get => ManagementObject["StorageTier"] as string;
            set => ManagementObject["StorageTier"] = value;
        }

        //Constructor
        public MSFT_StoragePoolToStorageTier(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        //Enumerate all instances
        public static IList<MSFT_StoragePoolToStorageTier> GetInstances(string computerName = @".", string filter = "", int connectTimeout = 20)
        {
            var mObj_List = new List<MSFT_StoragePoolToStorageTier>();
            var mScope = new System.Management.ManagementScope($@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            // Connection failures surface here as exceptions, and the query timeout set below does
            // not apply to this call.
            mScope.Connect();
            var qString = "select * from MSFT_StoragePoolToStorageTier";
            if (!string.IsNullOrEmpty(filter))
                qString += $" where {filter}";
            var mObjQuery = new System.Management.ObjectQuery(qString);
            // Timeout is TimeSpan(0, connectTimeout, 0), i.e. minutes, so the default allows
            // twenty minutes.
            using (var mObjSearcher = new System.Management.ManagementObjectSearcher(mScope, mObjQuery)
            {
                Options = {Timeout = new TimeSpan(0,connectTimeout,0)}
            })
            using (var mObjCollection = mObjSearcher.Get())
            {
                foreach (System.Management.ManagementObject item in mObjCollection)
                {
                    mObj_List.Add(new MSFT_StoragePoolToStorageTier(item));
                }
            }
            // No matches leave this list empty rather than null.
            return mObj_List;
        }
    };
}

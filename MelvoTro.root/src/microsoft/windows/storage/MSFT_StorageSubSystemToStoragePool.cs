/*
 * Wraps one MSFT_StorageSubSystemToStoragePool instance, linking a StorageSubSystem string to a
 * StoragePool string in its ManagementObject. GetInstances connects to the storage namespace on
 * the given machine, runs an optionally filtered select, and wraps every object it enumerates.
 */
namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;

    public class MSFT_StorageSubSystemToStoragePool   //AUTOGEN
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        public string StoragePool
        {
            // The as cast gives null for a missing or non-string value; writes only change the
            // in-memory instance.
            get => ManagementObject["StoragePool"] as string;
            set => ManagementObject["StoragePool"] = value;
        }

        public string StorageSubSystem
        {
            get => ManagementObject["StorageSubSystem"] as string;
            set => ManagementObject["StorageSubSystem"] = value;
        }

        //Constructor
        public MSFT_StorageSubSystemToStoragePool(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        //Enumerate all instances
        public static IList<MSFT_StorageSubSystemToStoragePool> GetInstances(string computerName = @".", string filter = "", int connectTimeout = 20)
        {
            var mObj_List = new List<MSFT_StorageSubSystemToStoragePool>();
            var mScope = new System.Management.ManagementScope($@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            mScope.Connect();
            var qString = "select * from MSFT_StorageSubSystemToStoragePool";
            // Null or empty skips the clause, so the query returns every instance of the class.
            if (!string.IsNullOrEmpty(filter))
                qString += $" where {filter}";
            var mObjQuery = new System.Management.ObjectQuery(qString);
            // New TimeSpan(0, connectTimeout, 0) sets minutes, so 20 allows twenty minutes;
            // Connect has already run and is not bounded by it.
            var mObjSearcher = new System.Management.ManagementObjectSearcher(mScope, mObjQuery)
            {
                Options = {Timeout = new TimeSpan(0,connectTimeout,0)}
            };
            foreach (System.Management.ManagementObject item in mObjSearcher.Get())
            {
                mObj_List.Add(new MSFT_StorageSubSystemToStoragePool(item));
            }
            // An error thrown during the loop drops the partial list; an empty result gives an
            // empty list.
            return mObj_List;
        }
    };
}

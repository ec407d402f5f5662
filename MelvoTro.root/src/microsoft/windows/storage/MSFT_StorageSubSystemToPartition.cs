/*
 * Wraps one MSFT_StorageSubSystemToPartition instance, linking a StorageSubSystem string to a
 * Partition string held in its ManagementObject. GetInstances opens the storage namespace on
 * computerName, runs a select over the class with an optional filter, and wraps each returned
 * object in the order it is enumerated.
 */
namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;

    public class MSFT_StorageSubSystemToPartition   //AUTOGEN
    {
        /// <summary>
        /// Must be set before any accessor runs; a null here makes every property throw
        /// NullReferenceException.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        public string Partition
        {
            // Reads give null for a missing or non-string value; writes stay in the local
            // instance.
            get => ManagementObject["Partition"] as string;
            set => ManagementObject["Partition"] = value;
        }

        public string StorageSubSystem
        {
            get => ManagementObject["StorageSubSystem"] as string;
            set => ManagementObject["StorageSubSystem"] = value;
        }

        //Constructor
        public MSFT_StorageSubSystemToPartition(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        //Enumerate all instances
        public static IList<MSFT_StorageSubSystemToPartition> GetInstances(string computerName = @".", string filter = "", int connectTimeout = 20)
        {
            var mObj_List = new List<MSFT_StorageSubSystemToPartition>();
            var mScope = new System.Management.ManagementScope($@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            mScope.Connect();
            var qString = "select * from MSFT_StorageSubSystemToPartition";
            // A filter of "Partition IS NOT NULL" gives select * from
            // MSFT_StorageSubSystemToPartition where Partition IS NOT NULL; null or empty adds
            // nothing.
            if (!string.IsNullOrEmpty(filter))
                qString += $" where {filter}";
            var mObjQuery = new System.Management.ObjectQuery(qString);
            // Both the searcher and the collection are disposed when the block exits, including on
            // an exception.
            using (var mObjSearcher = new System.Management.ManagementObjectSearcher(mScope, mObjQuery)
            {
                Options = {Timeout = new TimeSpan(0,connectTimeout,0)}
            })
            using (var mObjCollection = mObjSearcher.Get())
            {
                foreach (System.Management.ManagementObject item in mObjCollection)
                {
                    mObj_List.Add(new MSFT_StorageSubSystemToPartition(item));
                }
            }
            return mObj_List;
        }
    };
}

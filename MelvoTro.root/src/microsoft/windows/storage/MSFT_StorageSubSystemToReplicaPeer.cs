/*
 * Wraps one MSFT_StorageSubSystemToReplicaPeer instance, tying a StorageSubSystem string to a
 * ReplicaPeer string stored in its ManagementObject. GetInstances connects to the storage
 * namespace, selects all instances or those passing the filter, and returns a wrapper for each
 * result.
 */
namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;

    public class MSFT_StorageSubSystemToReplicaPeer   //AUTOGEN
    {
        /// <summary>
        /// Both accessors go straight through this object without caching, so swapping it changes
        /// what they read.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        public string ReplicaPeer
        {
            // Null results mean the value is missing or is not a string; setting it does not
            // commit anything back to WMI here.
            get => ManagementObject["ReplicaPeer"] as string;
            set => ManagementObject["ReplicaPeer"] = value;
        }

        public string StorageSubSystem
        {
            get => ManagementObject["StorageSubSystem"] as string;
            set => ManagementObject["StorageSubSystem"] = value;
        }

        //Constructor
        public MSFT_StorageSubSystemToReplicaPeer(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        //Enumerate all instances
        public static IList<MSFT_StorageSubSystemToReplicaPeer> GetInstances(string computerName = @".", string filter = "", int connectTimeout = 20)
        {
            var mObj_List = new List<MSFT_StorageSubSystemToReplicaPeer>();
            var mScope = new System.Management.ManagementScope($@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            // Connect throws on an unreachable machine or namespace before any query is built.
            mScope.Connect();
            var qString = "select * from MSFT_StorageSubSystemToReplicaPeer";
            // The filter is appended exactly as given after where, so it must be valid WQL for
            // this class.
            if (!string.IsNullOrEmpty(filter))
                qString += $" where {filter}";
            var mObjQuery = new System.Management.ObjectQuery(qString);
            // The timeout counts minutes, so the default gives twenty minutes; the searcher and
            // collection are disposed once the loop completes or throws.
            using (var mObjSearcher = new System.Management.ManagementObjectSearcher(mScope, mObjQuery)
            {
                Options = {Timeout = new TimeSpan(0,connectTimeout,0)}
            })
            using (var mObjCollection = mObjSearcher.Get())
            {
                foreach (System.Management.ManagementObject item in mObjCollection)
                {
                    mObj_List.Add(new MSFT_StorageSubSystemToReplicaPeer(item));
                }
            }
            return mObj_List;
        }
    };
}

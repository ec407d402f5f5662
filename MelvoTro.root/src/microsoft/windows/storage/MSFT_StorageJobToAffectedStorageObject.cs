/*
 * Wraps one MSFT_StorageJobToAffectedStorageObject instance, tying a StorageJob string to an
 * AffectedStorageObject string kept in its ManagementObject. GetInstances connects to the storage
 * namespace, queries the class with an optional filter, and returns each result wrapped in this
 * type.
 */
namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;

    public class MSFT_StorageJobToAffectedStorageObject   //AUTOGEN
    {
        /// <summary>
        /// Neither accessor caches a value, so replacing this object redirects both of them at
        /// once.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        public string AffectedStorageObject
        {
            get => ManagementObject["AffectedStorageObject"] as string;
            set => ManagementObject["AffectedStorageObject"] = value;
        }

        public string StorageJob
        {
            get => ManagementObject["StorageJob"] as string;
            set => ManagementObject["StorageJob"] = value;
        }

        //Constructor
        public MSFT_StorageJobToAffectedStorageObject(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        //Enumerate all instances
        public static IList<MSFT_StorageJobToAffectedStorageObject> GetInstances(string computerName = @".", string filter = "", int connectTimeout = 20)
        {
            var mObj_List = new List<MSFT_StorageJobToAffectedStorageObject>();
            var mScope = new System.Management.ManagementScope($@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            // Throws if the machine or namespace cannot be reached, before any query is built.
            mScope.Connect();
            var qString = "select * from MSFT_StorageJobToAffectedStorageObject";
            if (!string.IsNullOrEmpty(filter))
                qString += $" where {filter}";
            var mObjQuery = new System.Management.ObjectQuery(qString);
            var mObjSearcher = new System.Management.ManagementObjectSearcher(mScope, mObjQuery)
            {
                Options = {Timeout = new TimeSpan(0,connectTimeout,0)}
            };
            // Each result is wrapped as it is enumerated, so an error partway through discards the
            // list built so far.
            foreach (System.Management.ManagementObject item in mObjSearcher.Get())
            {
                mObj_List.Add(new MSFT_StorageJobToAffectedStorageObject(item));
            }
            return mObj_List;
        }
    };
}

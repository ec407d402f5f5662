/*
 * Wraps one MSFT_StorageSubSystemToPhysicalDisk instance, pairing the StorageSubSystem and
 * PhysicalDisk strings kept in its ManagementObject. GetInstances connects to the storage
 * namespace on the chosen machine, queries every instance or a filtered subset, and returns the
 * results wrapped in this type.
 */
namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;

    public class MSFT_StorageSubSystemToPhysicalDisk   //AUTOGEN
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        public string PhysicalDisk
        {
            // Gives null when the property is unset or not a string; assigning changes only this
            // object's local copy, because no Put follows.
            get => ManagementObject["PhysicalDisk"] as string;
            set => ManagementObject["PhysicalDisk"] = value;
        }

        public string StorageSubSystem
        {
            get => ManagementObject["StorageSubSystem"] as string;
            set => ManagementObject["StorageSubSystem"] = value;
        }

        //Constructor
        public MSFT_StorageSubSystemToPhysicalDisk(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        //Enumerate all instances
        public static IList<MSFT_StorageSubSystemToPhysicalDisk> GetInstances(string computerName = @".", string filter = "", int connectTimeout = 20)
        {
            var mObj_List = new List<MSFT_StorageSubSystemToPhysicalDisk>();
            // The default computerName "." targets the local machine through
            // \\.\Root\Microsoft\Windows\Storage.
            var mScope = new System.Management.ManagementScope($@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            mScope.Connect();
            var qString = "select * from MSFT_StorageSubSystemToPhysicalDisk";
            if (!string.IsNullOrEmpty(filter))
                qString += $" where {filter}";
            var mObjQuery = new System.Management.ObjectQuery(qString);
            // connectTimeout is used as minutes, so 20 means twenty minutes; the using blocks
            // dispose the results and the searcher after the loop, even if it throws.
            using (var mObjSearcher = new System.Management.ManagementObjectSearcher(mScope, mObjQuery)
            {
                Options = {Timeout = new TimeSpan(0,connectTimeout,0)}
            })
            using (var mObjResults = mObjSearcher.Get())
            {
                foreach (System.Management.ManagementObject item in mObjResults)
                {
                    mObj_List.Add(new MSFT_StorageSubSystemToPhysicalDisk(item));
                }
            }
            // Returns an empty list when nothing matches.
            return mObj_List;
        }
    };
}

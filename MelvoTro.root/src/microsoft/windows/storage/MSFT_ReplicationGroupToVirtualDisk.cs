/*
 * Wraps one MSFT_ReplicationGroupToVirtualDisk instance, linking a ReplicationGroup string to a
 * VirtualDisk string stored in its ManagementObject. GetInstances opens the storage namespace on
 * the named machine, runs a select over the class with an optional where clause, and returns a
 * wrapper for each object found.
 */
namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;

    public class MSFT_ReplicationGroupToVirtualDisk   //AUTOGEN
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Returns null if the value is missing or is not a string; assignments change only the
        /// in-memory object, because no Put is issued here.
        /// </summary>
        public string ReplicationGroup
        {
            get => ManagementObject["ReplicationGroup"] as string;
            set => ManagementObject["ReplicationGroup"] = value;
        }

        public string VirtualDisk
        {
            get => ManagementObject["VirtualDisk"] as string;
            set => ManagementObject["VirtualDisk"] = value;
        }

        //Constructor
        public MSFT_ReplicationGroupToVirtualDisk(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        //Enumerate all instances
        public static IList<MSFT_ReplicationGroupToVirtualDisk> GetInstances(string computerName = @".", string filter = "", int connectTimeout = 20)
        {
            var mObj_List = new List<MSFT_ReplicationGroupToVirtualDisk>();
            // With the default ".", the path becomes \\.\Root\Microsoft\Windows\Storage, which is
            // the local machine.
            var mScope = new System.Management.ManagementScope($@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            mScope.Connect();
            var qString = "select * from MSFT_ReplicationGroupToVirtualDisk";
            // For example, the filter "VirtualDisk IS NOT NULL" turns the query into select * from
            // MSFT_ReplicationGroupToVirtualDisk where VirtualDisk IS NOT NULL.
            if (!string.IsNullOrEmpty(filter))
                qString += $" where {filter}";
            var mObjQuery = new System.Management.ObjectQuery(qString);
            var mObjSearcher = new System.Management.ManagementObjectSearcher(mScope, mObjQuery)
            {
                Options = {Timeout = new TimeSpan(0,connectTimeout,0)}
            };
            foreach (System.Management.ManagementObject item in mObjSearcher.Get())
            {
                mObj_List.Add(new MSFT_ReplicationGroupToVirtualDisk(item));
            }
            return mObj_List;
        }
    };
}

/*
 * Wraps one MSFT_TargetPortToVirtualDisk instance, pairing the TargetPort and VirtualDisk strings
 * held in its ManagementObject. GetInstances opens the storage namespace on computerName, queries
 * every instance or a filtered subset, and returns one wrapper per result in enumeration order.
 */
namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;

    public class MSFT_TargetPortToVirtualDisk   //AUTOGEN
    {
        /// <summary>
        /// Every accessor dereferences this object, so it must be non-null before any property is
        /// touched.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        public string TargetPort
        {
            // Returns null for an unset or non-string value; the setter edits only the local copy,
            // since nothing here calls Put.
            get => ManagementObject["TargetPort"] as string;
            set => ManagementObject["TargetPort"] = value;
        }

        public string VirtualDisk
        {
            get => ManagementObject["VirtualDisk"] as string;
            set => ManagementObject["VirtualDisk"] = value;
        }

        //Constructor
        public MSFT_TargetPortToVirtualDisk(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        //Enumerate all instances
        public static IList<MSFT_TargetPortToVirtualDisk> GetInstances(string computerName = @".", string filter = "", int connectTimeout = 20)
        {
            var mObj_List = new List<MSFT_TargetPortToVirtualDisk>();
            var mScope = new System.Management.ManagementScope($@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            mScope.Connect();
            var qString = "select * from MSFT_TargetPortToVirtualDisk";
            // For example, "TargetPort IS NOT NULL" yields select * from
            // MSFT_TargetPortToVirtualDisk where TargetPort IS NOT NULL.
            if (!string.IsNullOrEmpty(filter))
                qString += $" where {filter}";
            var mObjQuery = new System.Management.ObjectQuery(qString);
            // The query timeout is in minutes, and the using blocks dispose the results and the
            // searcher when the loop ends or throws.
            using (var mObjSearcher = new System.Management.ManagementObjectSearcher(mScope, mObjQuery)
            {
                Options = {Timeout = new TimeSpan(0,connectTimeout,0)}
            })
            using (var mObjCollection = mObjSearcher.Get())
            {
                foreach (System.Management.ManagementObject item in mObjCollection)
                {
                    mObj_List.Add(new MSFT_TargetPortToVirtualDisk(item));
                }
            }
            return mObj_List;
        }
    };
}

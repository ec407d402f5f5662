/*
 * Wraps one MSFT_MaskingSetToTargetPort instance, pairing the MaskingSet and TargetPort strings
 * held in its ManagementObject. GetInstances connects to the storage namespace on computerName,
 * selects every instance or only those matching the filter, and returns one wrapper per result.
 */
namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;

    public class MSFT_MaskingSetToTargetPort   //AUTOGEN
    {
        /// <summary>
        /// Both accessors read and write through this object, so it must be non-null before either
        /// is used.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        public string MaskingSet
        {
            get => ManagementObject["MaskingSet"] as string;
            set => ManagementObject["MaskingSet"] = value;
        }

        public string TargetPort
        {
            get => ManagementObject["TargetPort"] as string;
            set => ManagementObject["TargetPort"] = value;
        }

        //Constructor
        public MSFT_MaskingSetToTargetPort(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        //Enumerate all instances
        public static IList<MSFT_MaskingSetToTargetPort> GetInstances(string computerName = @".", string filter = "", int connectTimeout = 20)
        {
            var mObj_List = new List<MSFT_MaskingSetToTargetPort>();
            var mScope = new System.Management.ManagementScope($@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            mScope.Connect();
            var qString = "select * from MSFT_MaskingSetToTargetPort";
            if (!string.IsNullOrEmpty(filter))
                qString += $" where {filter}";
            var mObjQuery = new System.Management.ObjectQuery(qString);
            // The timeout is built in minutes, so the default of 20 gives the query twenty
            // minutes; the earlier Connect call is not covered by it.
            var mObjSearcher = new System.Management.ManagementObjectSearcher(mScope, mObjQuery)
            {
                Options = {Timeout = new TimeSpan(0,connectTimeout,0)}
            };
            foreach (System.Management.ManagementObject item in mObjSearcher.Get())
            {
                mObj_List.Add(new MSFT_MaskingSetToTargetPort(item));
            }
            // An empty result set returns an empty list, not null.
            return mObj_List;
        }
    };
}

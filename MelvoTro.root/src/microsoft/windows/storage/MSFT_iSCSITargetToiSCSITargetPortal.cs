/*
 * Wraps one MSFT_iSCSITargetToiSCSITargetPortal instance, tying an iSCSITarget string to an
 * iSCSITargetPortal string stored in its ManagementObject. GetInstances connects to the storage
 * namespace on the given machine, selects instances with an optional where clause, and wraps each
 * result it enumerates.
 */
namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;

    public class MSFT_iSCSITargetToiSCSITargetPortal   //AUTOGEN
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        public string iSCSITarget
        {
            // Null means the value is missing or is not a string; assignment changes only this
            // in-memory object.
            get => ManagementObject["iSCSITarget"] as string;
            set => ManagementObject["iSCSITarget"] = value;
        }

        public string iSCSITargetPortal
        {
            get => ManagementObject["iSCSITargetPortal"] as string;
            set => ManagementObject["iSCSITargetPortal"] = value;
        }

        //Constructor
        public MSFT_iSCSITargetToiSCSITargetPortal(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        //Enumerate all instances
        public static IList<MSFT_iSCSITargetToiSCSITargetPortal> GetInstances(string computerName = @".", string filter = "", int connectTimeout = 20)
        {
            var mObj_List = new List<MSFT_iSCSITargetToiSCSITargetPortal>();
            // The default "." gives \\.\Root\Microsoft\Windows\Storage, which is the local
            // machine.
            var mScope = new System.Management.ManagementScope($@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            // Throws here if the connection fails, before the timeout below takes effect.
            mScope.Connect();
            var qString = "select * from MSFT_iSCSITargetToiSCSITargetPortal";
            if (!string.IsNullOrEmpty(filter))
                qString += $" where {filter}";
            var mObjQuery = new System.Management.ObjectQuery(qString);
            // connectTimeout is placed in the minutes slot, so the default of 20 lets the query
            // run for up to twenty minutes.
            var mObjSearcher = new System.Management.ManagementObjectSearcher(mScope, mObjQuery)
            {
                Options = {Timeout = new TimeSpan(0,connectTimeout,0)}
            };
            foreach (System.Management.ManagementObject item in mObjSearcher.Get())
            {
                mObj_List.Add(new MSFT_iSCSITargetToiSCSITargetPortal(item));
            }
            // When nothing matches, the caller gets an empty list.
            return mObj_List;
        }
    };
}

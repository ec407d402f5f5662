/*
 * Wraps one MSFT_FileServerToFileShare association instance, whose FileServer and FileShare
 * strings are read and written through the held ManagementObject. GetInstances queries the
 * Root\Microsoft\Windows\Storage namespace on the given machine and wraps each returned object in
 * enumeration order.
 */
namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;

    public class MSFT_FileServerToFileShare   //AUTOGEN
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Yields null when the property has no value or is not a string; setting it edits only the
        /// local instance.
        /// </summary>
        public string FileServer
        {
            get => ManagementObject["FileServer"] as string;
            set => ManagementObject["FileServer"] = value;
        }

        public string FileShare
        {
            get => ManagementObject["FileShare"] as string;
            set => ManagementObject["FileShare"] = value;
        }

        //Constructor
        public MSFT_FileServerToFileShare(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        //Enumerate all instances
        public static IList<MSFT_FileServerToFileShare> GetInstances(string computerName = @".", string filter = "", int connectTimeout = 20)
        {
            var mObj_List = new List<MSFT_FileServerToFileShare>();
            var mScope = new System.Management.ManagementScope($@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            mScope.Connect();
            var qString = "select * from MSFT_FileServerToFileShare";
            // A null or empty filter leaves the plain select; anything else becomes the where
            // clause exactly as written.
            if (!string.IsNullOrEmpty(filter))
                qString += $" where {filter}";
            var mObjQuery = new System.Management.ObjectQuery(qString);
            // The nested using blocks dispose the collection and then the searcher once the loop
            // ends, even if wrapping throws; the wrapped objects stay referenced from the list.
            using (var mObjSearcher = new System.Management.ManagementObjectSearcher(mScope, mObjQuery)
            {
                Options = {Timeout = new TimeSpan(0,connectTimeout,0)}
            })
            using (var mObjResults = mObjSearcher.Get())
            {
                foreach (System.Management.ManagementObject item in mObjResults)
                {
                    mObj_List.Add(new MSFT_FileServerToFileShare(item));
                }
            }
            return mObj_List;
        }
    };
}

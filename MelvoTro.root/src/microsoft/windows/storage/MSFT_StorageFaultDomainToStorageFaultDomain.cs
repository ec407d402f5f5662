/*
 * Wraps MSFT_StorageFaultDomainToStorageFaultDomain instances, which link a source and a target
 * fault domain through two string fields. GetInstances queries the storage namespace on a machine
 * and wraps every result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_StorageFaultDomainToStorageFaultDomain
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Both ends are read with an as-cast to string, so a missing or non-string value comes
        /// back as null.
        /// </summary>
        public string SourceStorageFaultDomain { get { return ManagementObject["SourceStorageFaultDomain"] as string; } set { ManagementObject["SourceStorageFaultDomain"] = value; } }

        public string TargetStorageFaultDomain { get { return ManagementObject["TargetStorageFaultDomain"] as string; } set { ManagementObject["TargetStorageFaultDomain"] = value; } }

        public MSFT_StorageFaultDomainToStorageFaultDomain(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSFT_StorageFaultDomainToStorageFaultDomain> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var outList = new List<MSFT_StorageFaultDomainToStorageFaultDomain>();

            // With the default "." this targets the local machine, and Connect fails here before
            // any query is built.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();

            var queryBuilder = new System.Text.StringBuilder();
            queryBuilder.Append("select * from MSFT_StorageFaultDomainToStorageFaultDomain");
            if (!String.IsNullOrEmpty(filter))
                queryBuilder.Append(@" where " + filter);
            var query = new ObjectQuery(queryBuilder.ToString());

            var searcher = new ManagementObjectSearcher(scope, query);
            // The timeout is in minutes: the default 20 gives TimeSpan(0, 20, 0).
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            var data = searcher.Get();
            foreach (ManagementObject disk in data)
            {
                outList.Add(new MSFT_StorageFaultDomainToStorageFaultDomain(disk));
            }

            return outList;
        }
    }
}

/*
 * Wraps MSFT_iSCSISessionToiSCSITargetPortal instances, each linking an iSCSI session to a target
 * portal through two string fields. GetInstances queries the storage namespace on a machine and
 * wraps every result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_iSCSISessionToiSCSITargetPortal
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Read with an as-cast to string, so a missing value gives null. Setting it changes only
        /// the in-memory object.
        /// </summary>
        public string iSCSISession { get { return ManagementObject["iSCSISession"] as string; } set { ManagementObject["iSCSISession"] = value; } }

        public string iSCSITargetPortal { get { return ManagementObject["iSCSITargetPortal"] as string; } set { ManagementObject["iSCSITargetPortal"] = value; } }

        public MSFT_iSCSISessionToiSCSITargetPortal(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSFT_iSCSISessionToiSCSITargetPortal> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var outList = new List<MSFT_iSCSISessionToiSCSITargetPortal>();

            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();

            var queryBuilder = new System.Text.StringBuilder();
            queryBuilder.Append("select * from MSFT_iSCSISessionToiSCSITargetPortal");
            // A null or empty filter selects all instances; other text is appended after " where "
            // unchanged.
            if (!String.IsNullOrEmpty(filter))
                queryBuilder.Append(@" where " + filter);
            var query = new ObjectQuery(queryBuilder.ToString());

            var searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout counts minutes here: the default 20 becomes TimeSpan(0, 20, 0).
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            var data = searcher.Get();
            foreach (ManagementObject disk in data)
            {
                outList.Add(new MSFT_iSCSISessionToiSCSITargetPortal(disk));
            }

            return outList;
        }
    }
}

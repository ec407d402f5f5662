/*
 * Exposes MSNdis_FddiDownstreamNodeLong instances from a machine's Root\WMI namespace through
 * properties that read and write values on one wrapped ManagementObject. GetInstances builds the
 * scope path from the computer name, connects, appends any where clause and wraps each result.
 * Changes made through the setters stay in the local object, because this class never commits
 * them.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    
    public class MSNdis_FddiDownstreamNodeLong
    {

        public ManagementObject ManagementObject { get; set; }

        public bool? Active {
            get {
                return ManagementObject["Active"] as bool?;
            } 
            set {
                ManagementObject["Active"] = value;
            } 
        }

        public string InstanceName {
            get {
                return ManagementObject["InstanceName"] as string;
            } 
            set {
                ManagementObject["InstanceName"] = value;
            } 
        }

        /// <summary>
        /// Returned and stored without a cast, so callers receive the raw value and must test its
        /// type themselves.
        /// </summary>
        public object NdisFddiDownstreamNodeLong {
            get {
                return ManagementObject["NdisFddiDownstreamNodeLong"];
            } 
            set {
                ManagementObject["NdisFddiDownstreamNodeLong"] = value;
            } 
        }

        public MSNdis_FddiDownstreamNodeLong(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_FddiDownstreamNodeLong> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retVal = new List<MSNdis_FddiDownstreamNodeLong>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var q = "select * from MSNdis_FddiDownstreamNodeLong";
            if (!string.IsNullOrEmpty(filter))
            {
                q = q + " where " + filter;
            }
            var qry = new ObjectQuery(q);
            var searcher = new ManagementObjectSearcher(scope, qry);
            // The count is in minutes: connectTimeout 20 sets the searcher's timeout to 20
            // minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            var queryCollection = searcher.Get();
            foreach (var mo in queryCollection)
            {
                retVal.Add(new MSNdis_FddiDownstreamNodeLong((ManagementObject)mo));
            }

            return retVal;
        }

    }
}

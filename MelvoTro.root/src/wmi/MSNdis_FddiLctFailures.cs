/*
 * Gives typed access to MSNdis_FddiLctFailures instances in Root\WMI. GetInstances queries and
 * wraps them, and each property indexes the held ManagementObject by the matching WMI property
 * name.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MSNdis_FddiLctFailures
    {
        /// <summary>
        /// Holds the object given to the constructor; if it is null, every accessor throws
        /// NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public bool? Active 
        {
            get { return ManagementObject["Active"] as bool?; }
            set { ManagementObject["Active"] = value; }
        }
        public string InstanceName 
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }
        public uint? NdisFddiLctFailures 
        {
            // Returns null instead of throwing when the value is null or is not a uint.
            get { return ManagementObject["NdisFddiLctFailures"] as uint?; }
            set { ManagementObject["NdisFddiLctFailures"] = value; }
        }
        public MSNdis_FddiLctFailures(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_FddiLctFailures> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retList = new List<MSNdis_FddiLctFailures>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            var queryText = $@"select * from MSNdis_FddiLctFailures";
            // A null filter and an empty one both skip the where clause.
            if(!string.IsNullOrEmpty(filter))
            {
                queryText += $@" where {filter}";
            }
            var q = new ObjectQuery(queryText);

            var searcher = new ManagementObjectSearcher(scope, q);
            // The default gives the searcher a 20-minute wait.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(var obj in searcher.Get())
            {
                retList.Add(new MSNdis_FddiLctFailures((ManagementObject)obj));
            }
            return retList;
        }
    }
}

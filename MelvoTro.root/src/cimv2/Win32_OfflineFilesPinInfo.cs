/*
 * Wraps one Win32_OfflineFilesPinInfo instance from root\cimv2, exposing a nullable bool Pinned
 * and four nullable uint values, each read and written by name on the held ManagementObject.
 * GetInstances connects, runs a select with an optional where clause and wraps each result.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;

    public class Win32_OfflineFilesPinInfo
    {
        
        public ManagementObject ManagementObject { get; set; }
        
        public bool? Pinned
        {
            get
            {
                // as bool? gives null when the value is null or not boxed as bool.
                return (this.ManagementObject["Pinned"] as bool?);
            }
            set
            {
                // Assigning null clears the property; the change stays in the local object.
                ManagementObject["Pinned"] = value;
            }
        }
        
        public uint? PinnedForComputer
        {
            get
            {
                // as uint? does no numeric conversion: a value boxed as int or ulong also reads as
                // null.
                return (this.ManagementObject["PinnedForComputer"] as uint?);
            }
            set
            {
                ManagementObject["PinnedForComputer"] = value;
            }
        }
        
        public uint? PinnedForFolderRedirection
        {
            get
            {
                return (this.ManagementObject["PinnedForFolderRedirection"] as uint?);
            }
            set
            {
                ManagementObject["PinnedForFolderRedirection"] = value;
            }
        }
        
        public uint? PinnedForUser
        {
            get
            {
                return (this.ManagementObject["PinnedForUser"] as uint?);
            }
            set
            {
                ManagementObject["PinnedForUser"] = value;
            }
        }
        
        public uint? PinnedForUserByPolicy
        {
            get
            {
                return (this.ManagementObject["PinnedForUserByPolicy"] as uint?);
            }
            set
            {
                ManagementObject["PinnedForUserByPolicy"] = value;
            }
        }

        public Win32_OfflineFilesPinInfo(ManagementObject obj)
        {
            // No null check; a null obj throws on first property use.
            ManagementObject = obj;
        }

        public static IList<Win32_OfflineFilesPinInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_OfflineFilesPinInfo> list = new List<Win32_OfflineFilesPinInfo>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect throws if the computer cannot be reached, before the query string is built.
            scope.Connect();

            string queryString = "select * from Win32_OfflineFilesPinInfo";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString = queryString + " where " + filter;
            }

            ObjectQuery objQuery = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, objQuery);
            // The middle TimeSpan argument is minutes, so connectTimeout 20 gives the search 20
            // minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (var baseObj in searcher.Get())
            {
                // The cast throws InvalidCastException for a non-ManagementObject result; zero
                // matches return an empty list.
                list.Add(new Win32_OfflineFilesPinInfo((ManagementObject)baseObj));
            }
            return list;
        }
    }
}

/*
 * Queries the WMI class MSKeyboard_ExtendedID in Root\WMI and wraps each result. Active,
 * InstanceName, Subtype and Type are nullable views over the wrapped object's named values. The
 * wrapper keeps nothing else, so two wrappers built on the same ManagementObject see each other's
 * writes.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MSKeyboard_ExtendedID
    {
        public ManagementObject ManagementObject { get; set; }

        public bool? Active { get { return ManagementObject["Active"] as bool?; } set { ManagementObject["Active"] = value; } }

        public string InstanceName { get { return ManagementObject["InstanceName"] as string; } set { ManagementObject["InstanceName"] = value; } }

        public uint? Subtype { get { return ManagementObject["Subtype"] as uint?; } set { ManagementObject["Subtype"] = value; } }

        /// <summary>
        /// Type and Subtype are both read as uint; a missing value comes back as null, not as zero.
        /// </summary>
        public uint? Type { get { return ManagementObject["Type"] as uint?; } set { ManagementObject["Type"] = value; } }

        public MSKeyboard_ExtendedID(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        public static IList<MSKeyboard_ExtendedID> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSKeyboard_ExtendedID> ret = new List<MSKeyboard_ExtendedID>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect runs before the query, so an unreachable machine or a failed connection
            // throws here, before the searcher is built.
            scope.Connect();
            string strQuery = "select * from MSKeyboard_ExtendedID";
            if (!string.IsNullOrEmpty(filter)) strQuery += " where " + filter;
            ObjectQuery objQuery = new ObjectQuery(strQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                ret.Add(new MSKeyboard_ExtendedID(obj));
            }
            return ret;
        }
    }
}

/*
 * Wraps WMI instances of CritSecCollision from the Root\WMI namespace. Each property reads or
 * writes one named value on the wrapped ManagementObject, and the as-cast turns an absent value,
 * or one of another type, into null. GetInstances opens the scope, builds a WQL select with an
 * optional where clause, and wraps each returned object in order.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // CritSecCollisionEventTypeGuid
    public class CritSecCollision
    {
        // ManagementObject
        public ManagementObject ManagementObject { get; set; }

        // CritSecAddr
        public uint? CritSecAddr { get { return ManagementObject["CritSecAddr"] as uint?; } set { ManagementObject["CritSecAddr"] = value; } }

        // LockCount
        public uint? LockCount { get { return ManagementObject["LockCount"] as uint?; } set { ManagementObject["LockCount"] = value; } }

        // OwningThread
        public uint? OwningThread { get { return ManagementObject["OwningThread"] as uint?; } set { ManagementObject["OwningThread"] = value; } }

        // SpinCount
        public uint? SpinCount { get { return ManagementObject["SpinCount"] as uint?; } set { ManagementObject["SpinCount"] = value; } }


        public CritSecCollision(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // getting all CritSecCollision instances
        public static IList<CritSecCollision> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CritSecCollision> list = new List<CritSecCollision>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect runs before the query, so a bad computer name or denied access throws here,
            // before any searcher is made.
            scope.Connect();

            string queryText = "select * from CritSecCollision";
            if (!(string.IsNullOrEmpty(filter))){
                // The filter text is appended as is, so "SpinCount > 0" yields "select * from
                // CritSecCollision where SpinCount > 0". A null or empty filter skips the where
                // clause.
                queryText += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryText);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mgmtObj in searcher.Get())
            {
                list.Add(new CritSecCollision(mgmtObj));
            }

            return list;
        }

    }
}

/*
 * Wraps __SecurityDescriptor instances in Root\StandardCimv2\embedded, exposing control flags,
 * access lists, owner, group and creation time through the wrapped ManagementObject. GetInstances
 * connects to the namespace, runs a select with an optional where clause, and wraps each result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.standardcimv2.embedded
{
    public class __SecurityDescriptor
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Nullable<uint> ControlFlags { get { return ManagementObject["ControlFlags"] as System.Nullable<uint>; } set { ManagementObject["ControlFlags"] = value; } }
        /// <summary>
        /// DACL and SACL come back as object[] holding whatever WMI supplies for each entry; they
        /// are not converted to __ACE wrappers. Null when absent or not an object array.
        /// </summary>
        public object[] DACL { get { return ManagementObject["DACL"] as object[]; } set { ManagementObject["DACL"] = value; } }
        /// <summary>
        /// Group and Owner are returned untyped and are not wrapped as __Trustee.
        /// </summary>
        public object Group { get { return ManagementObject["Group"]; } set { ManagementObject["Group"] = value; } }
        public object Owner { get { return ManagementObject["Owner"]; } set { ManagementObject["Owner"] = value; } }
        public object[] SACL { get { return ManagementObject["SACL"] as object[]; } set { ManagementObject["SACL"] = value; } }
        /// <summary>
        /// Null unless WMI supplies a value boxed as ulong.
        /// </summary>
        public System.Nullable<ulong> TIME_CREATED { get { return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>; } set { ManagementObject["TIME_CREATED"] = value; } }

        public __SecurityDescriptor(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<__SecurityDescriptor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<__SecurityDescriptor>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\StandardCimv2\embedded");
            scope.Connect();
            var queryStr = "select * from __SecurityDescriptor";
            if(!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope,query);
            // The value is in minutes, so 20 becomes 00:20:00.
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
            foreach (ManagementObject wmiObj in searcher.Get())
                result.Add(new __SecurityDescriptor(wmiObj));
            return result;
        }

    }
}

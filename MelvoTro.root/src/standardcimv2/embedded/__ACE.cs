/*
 * Wraps instances of the WMI system class __ACE in Root\StandardCimv2\embedded. It gives typed
 * access to the access-mask, flag, type, GUID, timestamp and trustee properties through the
 * wrapped ManagementObject. GetInstances connects to the namespace, runs a select with an optional
 * where clause, and wraps each result while enumerating searcher.Get() directly in the foreach.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.standardcimv2.embedded
{
    public class __ACE
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// AccessMask, AceFlags and AceType are returned as raw numbers; nothing here decodes them
        /// into flags.
        /// </summary>
        public System.Nullable<uint> AccessMask { get { return ManagementObject["AccessMask"] as System.Nullable<uint>; } set { ManagementObject["AccessMask"] = value; } }
        public System.Nullable<uint> AceFlags { get { return ManagementObject["AceFlags"] as System.Nullable<uint>; } set { ManagementObject["AceFlags"] = value; } }
        public System.Nullable<uint> AceType { get { return ManagementObject["AceType"] as System.Nullable<uint>; } set { ManagementObject["AceType"] = value; } }
        public string GuidInheritedObjectType { get { return ManagementObject["GuidInheritedObjectType"] as string; } set { ManagementObject["GuidInheritedObjectType"] = value; } }
        public string GuidObjectType { get { return ManagementObject["GuidObjectType"] as string; } set { ManagementObject["GuidObjectType"] = value; } }
        /// <summary>
        /// Read as ulong?; a value boxed as any other type reads as null.
        /// </summary>
        public System.Nullable<ulong> TIME_CREATED { get { return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>; } set { ManagementObject["TIME_CREATED"] = value; } }
        /// <summary>
        /// Returned as the untyped WMI value; this class does not wrap it in __Trustee.
        /// </summary>
        public object Trustee { get { return ManagementObject["Trustee"]; } set { ManagementObject["Trustee"] = value; } }

        public __ACE(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<__ACE> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<__ACE>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\StandardCimv2\embedded");
            scope.Connect();
            var queryStr = "select * from __ACE";
            if(!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope,query);
            // connectTimeout counts minutes, so the default is twenty minutes.
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
            foreach (ManagementObject wmiObj in searcher.Get())
                result.Add(new __ACE(wmiObj));
            return result;
        }

    }
}

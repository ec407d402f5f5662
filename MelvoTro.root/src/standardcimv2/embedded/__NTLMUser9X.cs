/*
 * Wraps instances of the WMI class __NTLMUser9X found in Root\StandardCimv2\embedded. Authority,
 * Flags, Mask, Name and Type are mapped to typed properties over the wrapped ManagementObject.
 * GetInstances connects to the namespace, queries with an optional WQL filter, and wraps each
 * returned object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.standardcimv2.embedded
{
    public class __NTLMUser9X
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public string Authority { get { return ManagementObject["Authority"] as string; } set { ManagementObject["Authority"] = value; } }
        /// <summary>
        /// Flags, Mask and Type are read as signed int?. A value WMI boxes as uint or another width
        /// reads as null rather than being converted.
        /// </summary>
        public System.Nullable<int> Flags { get { return ManagementObject["Flags"] as System.Nullable<int>; } set { ManagementObject["Flags"] = value; } }
        public System.Nullable<int> Mask { get { return ManagementObject["Mask"] as System.Nullable<int>; } set { ManagementObject["Mask"] = value; } }
        public string Name { get { return ManagementObject["Name"] as string; } set { ManagementObject["Name"] = value; } }
        public System.Nullable<int> Type { get { return ManagementObject["Type"] as System.Nullable<int>; } set { ManagementObject["Type"] = value; } }

        public __NTLMUser9X(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<__NTLMUser9X> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<__NTLMUser9X>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\StandardCimv2\embedded");
            scope.Connect();
            var queryStr = "select * from __NTLMUser9X";
            if(!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope,query);
            // The default 20 becomes twenty minutes, because the value fills the minutes field.
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
            foreach (ManagementObject wmiObj in searcher.Get())
                result.Add(new __NTLMUser9X(wmiObj));
            return result;
        }

    }
}

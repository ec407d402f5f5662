/*
 * Wraps __Trustee instances from Root\StandardCimv2\embedded. Domain, name, the SID in binary and
 * string forms, the SID length and the creation time are mapped onto the wrapped ManagementObject.
 * GetInstances connects, selects with an optional where clause, and wraps each result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.standardcimv2.embedded
{
    public class __Trustee
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public string Domain { get { return ManagementObject["Domain"] as string; } set { ManagementObject["Domain"] = value; } }
        public string Name { get { return ManagementObject["Name"] as string; } set { ManagementObject["Name"] = value; } }
        /// <summary>
        /// Each read hands the raw SID value to CIM_VolatileStorage.ToNullableByteArray. The setter
        /// stores the given nullable-byte array without that conversion.
        /// </summary>
        public System.Nullable<byte>[] SID { get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SID"]); } set { ManagementObject["SID"] = value; } }
        /// <summary>
        /// A separate property; nothing here checks it against the length of SID.
        /// </summary>
        public System.Nullable<uint> SidLength { get { return ManagementObject["SidLength"] as System.Nullable<uint>; } set { ManagementObject["SidLength"] = value; } }
        public string SIDString { get { return ManagementObject["SIDString"] as string; } set { ManagementObject["SIDString"] = value; } }
        public System.Nullable<ulong> TIME_CREATED { get { return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>; } set { ManagementObject["TIME_CREATED"] = value; } }

        public __Trustee(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<__Trustee> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<__Trustee>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\StandardCimv2\embedded");
            scope.Connect();
            var queryStr = "select * from __Trustee";
            if(!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope,query);
            // The value is in minutes, so the default is twenty minutes.
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
            foreach (ManagementObject wmiObj in searcher.Get())
                result.Add(new __Trustee(wmiObj));
            return result;
        }

    }
}

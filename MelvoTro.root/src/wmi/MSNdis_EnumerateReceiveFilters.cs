/*
 * Wraps MSNdis_EnumerateReceiveFilters instances in root\WMI and calls their WmiEnumReceiveFilters
 * method. GetInstances first connects, queries and wraps the instances. On a returned wrapper,
 * WmiEnumReceiveFilters takes the ManagementObject out of each wrapper argument and invokes the
 * WMI method on the held object. It then re-wraps the embedded ReceiveFilterInfoArray from the
 * output parameters. Active and InstanceName read and write the held object by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Management;
using System.Threading;

namespace MelvoTro.root.wmi {
    public class MSNdis_EnumerateReceiveFilters {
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
        public MSNdis_EnumerateReceiveFilters(ManagementObject obj) { ManagementObject = obj; }
        
        public static IList<MSNdis_EnumerateReceiveFilters> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSNdis_EnumerateReceiveFilters> mcol = new List<MSNdis_EnumerateReceiveFilters>();
            // The default "." builds \\.\Root\WMI for the local machine. Connect throws before
            // querying if the namespace is unreachable.
            ManagementScope mScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            mScope.Connect();
            string query = "select * from MSNdis_EnumerateReceiveFilters";
            // The filter text follows " where " verbatim; null or empty keeps the plain select.
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            ObjectQuery objQuery = new ObjectQuery(query);
            ManagementObjectSearcher mSearcher = new ManagementObjectSearcher(mScope, objQuery);
            // TimeSpan(0, connectTimeout, 0) is minutes, so 20 means a 20-minute search limit.
            mSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in mSearcher.Get())
            {
                mcol.Add(new MSNdis_EnumerateReceiveFilters(mObj));
            }
            return mcol;
        }
        /// <summary>
        /// Works only on a wrapper that holds a ManagementObject, such as those from GetInstances,
        /// since the method is invoked on that object.
        /// </summary>
        public MSNdis_ReceiveFilterInfoArray WmiEnumReceiveFilters(MSNdis_WmiMethodHeader Header, MSNdis_ReceiveFilterInfoArray ReceiveFilterInfoArray)
        {
            
            // The parameter object is fetched from the method's definition, so only the names it
            // declares, Header and ReceiveFilterInfoArray, are filled in.
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("WmiEnumReceiveFilters");
            
            // A null wrapper becomes a null parameter; otherwise its underlying ManagementObject
            // is passed.
            inParams["Header"] = Header == null ? null : Header.ManagementObject;
            inParams["ReceiveFilterInfoArray"] = ReceiveFilterInfoArray == null ? null : ReceiveFilterInfoArray.ManagementObject;
            
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("WmiEnumReceiveFilters", inParams, null);
            // The output parameter is cast to ManagementBaseObject, so a missing value or one of
            // another type gives a null result.
            ManagementBaseObject embedded = outParams["ReceiveFilterInfoArray"] as ManagementBaseObject;
            // The embedded object is turned into an instance through
            // CIM_VolatileStorage.ToInstance with the fixed local path \\.\Root\WMI, then wrapped.
            return embedded == null ? null : new MSNdis_ReceiveFilterInfoArray(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance(@"\\.\Root\WMI", embedded));
        }
    }
}

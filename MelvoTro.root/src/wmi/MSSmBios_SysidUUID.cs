/*
 * Wraps one MSSmBios_SysidUUID object from Root\WMI and exposes its Uuid field as an array of
 * nullable bytes. GetInstances connects to the given machine, runs a select with an optional raw
 * where clause, and wraps every returned object in result order. An empty result yields an empty
 * list.
 */
using System.Collections.Generic;
using System.Management;
using System;

namespace MelvoTro.root.wmi {
// MSSmBios_SysidUUID
public class MSSmBios_SysidUUID
{
    public ManagementObject ManagementObject { get; set; }
    
    public Nullable<Byte>[] Uuid
    {
        // The value is converted by the cimv2 helper rather than cast, while the setter stores the
        // array it is given back under the same property name.
        get { return  MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Uuid"]); }
        set{ ManagementObject["Uuid"] = value; }
    }
        public MSSmBios_SysidUUID(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSSmBios_SysidUUID> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSSmBios_SysidUUID> instances = new List<MSSmBios_SysidUUID>();
            ManagementScope mgmtScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            mgmtScope.Connect();
            string query = "select * from MSSmBios_SysidUUID";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }
            ObjectQuery mgmtQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(mgmtScope, mgmtQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new MSSmBios_SysidUUID(obj));
            }
            return instances;
        }

}
}

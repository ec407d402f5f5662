/*
 * Maps MSNdis_AtmSupportedAalTypes instances from Root\WMI to objects with Active, InstanceName
 * and NdisAtmSupportedAalTypes properties. GetInstances connects, issues a select-all WQL query
 * with an optional where clause, and wraps each result. The wrapper holds no state besides the
 * ManagementObject that every property indexes by name.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MSNdis_AtmSupportedAalTypes
    {
        public ManagementObject ManagementObject { get; set; }

        public bool? Active
        {
            get
            {
                return ManagementObject["Active"] as bool?;
            }
            set
            {
                // A setter changes only the local copy of the object. Nothing here calls Put, so
                // WMI does not see the change from this class.
                ManagementObject["Active"] = value;
            }
        }

        public string InstanceName
        {
            get
            {
                return ManagementObject["InstanceName"] as string;
            }
            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }

        public uint? NdisAtmSupportedAalTypes
        {
            get
            {
                return ManagementObject["NdisAtmSupportedAalTypes"] as uint?;
            }
            set
            {
                ManagementObject["NdisAtmSupportedAalTypes"] = value;
            }
        }

        public MSNdis_AtmSupportedAalTypes(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_AtmSupportedAalTypes> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<MSNdis_AtmSupportedAalTypes>();

            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var query = "select * from MSNdis_AtmSupportedAalTypes";
            // IsNullOrEmpty treats both null and "" as "no filter", so either one returns every
            // instance.
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            var objectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            // TimeSpan(0, connectTimeout, 0) reads the argument as minutes, so the default is a
            // twenty-minute timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            var objectCollection = searcher.Get();
            foreach (ManagementObject obj in objectCollection)
            {
                instances.Add(new MSNdis_AtmSupportedAalTypes(obj));
            }

            return instances;
        }

    }
}
